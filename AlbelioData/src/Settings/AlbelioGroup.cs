/*
 * Holds a list of named channel groups and saves or loads it with BinaryFormatter. Init builds 16
 * groups named by letter, each with eight channel entries set to -1. Loading goes through
 * GroupBinder, which admits only the group types and their lists and throws for any other type
 * name. A file that names other types therefore loads as null.
 */
using System;
using System.Collections.Generic;

namespace AlbelioData.Settings
{
  [Serializable ()]
  public class AlbelioGroup
  {
    public List<Group> GroupList { get; set; }

    public AlbelioGroup ()
    {
      Init ();
    }

    public void Init ()
    {
      GroupList = new List<Group> ();

      char grp = 'A';

      for ( int i = 0; i < 16; i++ )
      {
        Group group = new Group ();

        // grp++ returns the current letter and then advances it. For example, i = 0 gives
        // "GroupA", i = 1 gives "GroupB" and i = 15 gives "GroupP".
        group.Name = String.Format ( "Group{0}", grp++ );

        for ( int j = 0; j < 8; j++ ) group.ChannelList.Add ( -1 );

        this.GroupList.Add ( group );
      }
    }

    public static AlbelioGroup LoadFromFile ( string filename )
    {
      System.IO.FileStream fs = null;
      AlbelioGroup AlbelioGroup = null;

      try
      {
        fs = System.IO.File.Open ( filename, System.IO.FileMode.Open, System.IO.FileAccess.Read, System.IO.FileShare.Read );
        System.Runtime.Serialization.Formatters.Binary.BinaryFormatter bf = new System.Runtime.Serialization.Formatters.Binary.BinaryFormatter ();
        // Without this binder, BinaryFormatter would resolve whatever type names the stream
        // contains.
        bf.Binder = new GroupBinder ();

        AlbelioGroup = (AlbelioGroup)bf.Deserialize ( fs );

        fs.Close ();
      }
      catch ( Exception ) { return null; }

      return AlbelioGroup;
    }

    public static bool SaveToFile ( string filename, AlbelioGroup group )
    {
      System.IO.FileStream fs = null;
      try
      {
        fs = System.IO.File.Open ( filename, System.IO.FileMode.Create, System.IO.FileAccess.ReadWrite, System.IO.FileShare.Read );
        System.Runtime.Serialization.Formatters.Binary.BinaryFormatter bf = new System.Runtime.Serialization.Formatters.Binary.BinaryFormatter ();

        bf.Serialize ( fs, group );
        fs.Close ();
      }
      catch ( Exception ) { return false; }

      return true;
    }

    private sealed class GroupBinder : System.Runtime.Serialization.SerializationBinder
    {
      /// <summary>
      /// Matches on the type name alone and ignores assemblyName. Generic list names carry
      /// assembly-qualified element types, so the two list checks compare only the prefix up to the
      /// comma after the element type. A new member type in AlbelioGroup or Group needs a matching
      /// line here, or loading returns null.
      /// </summary>
      public override Type BindToType ( string assemblyName, string typeName )
      {
        if ( typeName == typeof ( AlbelioGroup ).FullName ) return typeof ( AlbelioGroup );
        if ( typeName == typeof ( Group ).FullName ) return typeof ( Group );
        if ( typeName == typeof ( Group ).FullName + "[]" ) return typeof ( Group[] );
        if ( typeName.StartsWith ( "System.Collections.Generic.List`1[[" + typeof ( Group ).FullName + ",", StringComparison.Ordinal ) ) return typeof ( List<Group> );
        if ( typeName.StartsWith ( "System.Collections.Generic.List`1[[System.Int32,", StringComparison.Ordinal ) ) return typeof ( List<int> );
        throw new System.Runtime.Serialization.SerializationException ( "Unexpected type: " + typeName );
      }
    }
  }

  [Serializable ()]
  public class Group
  {
    public string Name { get; set; }
    public List<int> ChannelList { get; set; }

    public Group ()
    {
      // Starts empty, and only AlbelioGroup.Init fills it, so a Group created elsewhere has no
      // channel entries.
      ChannelList = new List<int> ();
    }
  }
}
