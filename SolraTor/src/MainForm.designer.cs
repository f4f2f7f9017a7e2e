#region Using Directives

using System;
using System.Windows.Forms;

#endregion

namespace SolraTor
{
    partial class MainForm
    {
        private System.ComponentModel.IContainer components = null;
        private ToolStripMenuItem byCycleToolStripMenuItem;
        private ToolStripMenuItem byBatchToolStripMenuItem;
        private ToolStripButton tsbtnOpenMergeIData;
        private ToolStripMenuItem substractIABToolStripMenuItem;
        private ToolStripMenuItem recoveryDataFileToolStripMenuItem;
        private ToolStripMenuItem sMDataFilesToolStripMenuItem;
        private ToolStripMenuItem eisGraphToolStripMenuItem;
        private ToolStripSeparator toolStripSeparator9;
        private ToolStripLabel toolStripLabel20;
        private ToolStripButton tsbtnPeakDector;
        private ToolStripLabel toolStripLabel21;
        private ToolStripMenuItem peakDectorToolStripMenuItem;
        private ToolStripLabel toolStripLabel22;

        protected override void Dispose(bool disposing) { if (disposing && components != null) components.Dispose(); base.Dispose(disposing); }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MainForm));
            this.menuStrip = new System.Windows.Forms.MenuStrip();
            this.graphGToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.dataEditorToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.generalGraphToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.cycleGraphToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.eisGraphToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
            this.graphPropertiesToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.exportDataFilesToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.splitDataFilesToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.byCycleToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.byBatchToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.resamplingDataFileToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.recoveryDataFileToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.sMDataFilesToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.multiWEDataConvertToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.peakDectorToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.substractIABToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator8 = new System.Windows.Forms.ToolStripSeparator();
            this.optionToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.languageLToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.englishToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.koreanToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.windowsWToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.closeAllWindowsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.helpHToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.userManualToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.englishToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.koreanToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator7 = new System.Windows.Forms.ToolStripSeparator();
            this.aboutSolraTorToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStrip = new System.Windows.Forms.ToolStrip();
            this.toolStripLabel2 = new System.Windows.Forms.ToolStripLabel();
            this.tsbtnGeneralGraph = new System.Windows.Forms.ToolStripButton();
            this.toolStripLabel6 = new System.Windows.Forms.ToolStripLabel();
            this.tsbtnCycleGraph = new System.Windows.Forms.ToolStripButton();
            this.toolStripLabel19 = new System.Windows.Forms.ToolStripLabel();
            this.tsbtnEISGraph = new System.Windows.Forms.ToolStripButton();
            this.toolStripLabel5 = new System.Windows.Forms.ToolStripLabel();
            this.tsbtnDataEditor = new System.Windows.Forms.ToolStripButton();
            this.toolStripLabel4 = new System.Windows.Forms.ToolStripLabel();
            this.tsbtnGraphProp = new System.Windows.Forms.ToolStripButton();
            this.toolStripLabel3 = new System.Windows.Forms.ToolStripLabel();
            this.toolStripSeparator4 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripLabel8 = new System.Windows.Forms.ToolStripLabel();
            this.toolStripLabel12 = new System.Windows.Forms.ToolStripLabel();
            this.tsbtnResampling = new System.Windows.Forms.ToolStripButton();
            this.toolStripLabel7 = new System.Windows.Forms.ToolStripLabel();
            this.tsbtnExport = new System.Windows.Forms.ToolStripButton();
            this.toolStripLabel9 = new System.Windows.Forms.ToolStripLabel();
            this.toolStripLabel13 = new System.Windows.Forms.ToolStripLabel();
            this.tsbtnDataImport = new System.Windows.Forms.ToolStripButton();
            this.toolStripLabel17 = new System.Windows.Forms.ToolStripLabel();
            this.toolStripLabel18 = new System.Windows.Forms.ToolStripLabel();
            this.tsbtnMultiWEDataConvert = new System.Windows.Forms.ToolStripButton();
            this.toolStripLabel16 = new System.Windows.Forms.ToolStripLabel();
            this.tsbtnPeakDector = new System.Windows.Forms.ToolStripButton();
            this.tsbtnOpenMergeIData = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator9 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripLabel20 = new System.Windows.Forms.ToolStripLabel();
            this.toolStripLabel21 = new System.Windows.Forms.ToolStripLabel();
            this.toolStripSeparator5 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripLabel10 = new System.Windows.Forms.ToolStripLabel();
            this.toolStripLabel14 = new System.Windows.Forms.ToolStripLabel();
            this.tsbtnCloseAllWindows = new System.Windows.Forms.ToolStripButton();
            this.toolStripLabel1 = new System.Windows.Forms.ToolStripLabel();
            this.toolStripSeparator6 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripLabel11 = new System.Windows.Forms.ToolStripLabel();
            this.toolStripLabel15 = new System.Windows.Forms.ToolStripLabel();
            this.tsbtnAbout = new System.Windows.Forms.ToolStripButton();
            this.toolStripLabel22 = new System.Windows.Forms.ToolStripLabel();
            this.menuStrip.SuspendLayout();
            this.toolStrip.SuspendLayout();
            this.SuspendLayout();
            // 
            // menuStrip
            // 
            resources.ApplyResources(this.menuStrip, "menuStrip");
            this.menuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.graphGToolStripMenuItem,
            this.toolsToolStripMenuItem,
            this.languageLToolStripMenuItem,
            this.windowsWToolStripMenuItem,
            this.helpHToolStripMenuItem});
            this.menuStrip.Name = "menuStrip";
            // 
            // graphGToolStripMenuItem
            // 
            this.graphGToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.dataEditorToolStripMenuItem,
            this.toolStripSeparator1,
            this.generalGraphToolStripMenuItem,
            this.cycleGraphToolStripMenuItem,
            this.eisGraphToolStripMenuItem,
            this.toolStripSeparator3,
            this.graphPropertiesToolStripMenuItem});
            this.graphGToolStripMenuItem.Name = "graphGToolStripMenuItem";
            resources.ApplyResources(this.graphGToolStripMenuItem, "graphGToolStripMenuItem");
            // 
            // dataEditorToolStripMenuItem
            // 
            this.dataEditorToolStripMenuItem.Name = "dataEditorToolStripMenuItem";
            resources.ApplyResources(this.dataEditorToolStripMenuItem, "dataEditorToolStripMenuItem");
            this.dataEditorToolStripMenuItem.Click += new System.EventHandler(this.dataEditorToolStripMenuItem_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            resources.ApplyResources(this.toolStripSeparator1, "toolStripSeparator1");
            // 
            // generalGraphToolStripMenuItem
            // 
            this.generalGraphToolStripMenuItem.Name = "generalGraphToolStripMenuItem";
            resources.ApplyResources(this.generalGraphToolStripMenuItem, "generalGraphToolStripMenuItem");
            this.generalGraphToolStripMenuItem.Click += new System.EventHandler(this.generalGraphToolStripMenuItem_Click);
            // 
            // cycleGraphToolStripMenuItem
            // 
            this.cycleGraphToolStripMenuItem.Name = "cycleGraphToolStripMenuItem";
            resources.ApplyResources(this.cycleGraphToolStripMenuItem, "cycleGraphToolStripMenuItem");
            this.cycleGraphToolStripMenuItem.Click += new System.EventHandler(this.cycleGraphToolStripMenuItem_Click);
            // 
            // eisGraphToolStripMenuItem
            // 
            this.eisGraphToolStripMenuItem.Name = "eisGraphToolStripMenuItem";
            resources.ApplyResources(this.eisGraphToolStripMenuItem, "eisGraphToolStripMenuItem");
            this.eisGraphToolStripMenuItem.Click += new System.EventHandler(this.eisGraphToolStripMenuItem_Click);
            // 
            // toolStripSeparator3
            // 
            this.toolStripSeparator3.Name = "toolStripSeparator3";
            resources.ApplyResources(this.toolStripSeparator3, "toolStripSeparator3");
            // 
            // graphPropertiesToolStripMenuItem
            // 
            this.graphPropertiesToolStripMenuItem.Name = "graphPropertiesToolStripMenuItem";
            resources.ApplyResources(this.graphPropertiesToolStripMenuItem, "graphPropertiesToolStripMenuItem");
            this.graphPropertiesToolStripMenuItem.Click += new System.EventHandler(this.graphPropertiesToolStripMenuItem_Click);
            // 
            // toolsToolStripMenuItem
            // 
            this.toolsToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.exportDataFilesToolStripMenuItem,
            this.toolStripSeparator2,
            this.splitDataFilesToolStripMenuItem,
            this.resamplingDataFileToolStripMenuItem,
            this.recoveryDataFileToolStripMenuItem,
            this.multiWEDataConvertToolStripMenuItem,
            this.peakDectorToolStripMenuItem,
            this.substractIABToolStripMenuItem,
            this.toolStripSeparator8,
            this.optionToolStripMenuItem});
            this.toolsToolStripMenuItem.Name = "toolsToolStripMenuItem";
            resources.ApplyResources(this.toolsToolStripMenuItem, "toolsToolStripMenuItem");
            // 
            // exportDataFilesToolStripMenuItem
            // 
            resources.ApplyResources(this.exportDataFilesToolStripMenuItem, "exportDataFilesToolStripMenuItem");
            this.exportDataFilesToolStripMenuItem.Name = "exportDataFilesToolStripMenuItem";
            this.exportDataFilesToolStripMenuItem.Click += new System.EventHandler(this.exportDataFilesToolStripMenuItem_Click);
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            resources.ApplyResources(this.toolStripSeparator2, "toolStripSeparator2");
            // 
            // splitDataFilesToolStripMenuItem
            // 
            this.splitDataFilesToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.byCycleToolStripMenuItem,
            this.byBatchToolStripMenuItem});
            this.splitDataFilesToolStripMenuItem.Name = "splitDataFilesToolStripMenuItem";
            resources.ApplyResources(this.splitDataFilesToolStripMenuItem, "splitDataFilesToolStripMenuItem");
            // 
            // byCycleToolStripMenuItem
            // 
            this.byCycleToolStripMenuItem.Name = "byCycleToolStripMenuItem";
            resources.ApplyResources(this.byCycleToolStripMenuItem, "byCycleToolStripMenuItem");
            this.byCycleToolStripMenuItem.Click += new System.EventHandler(this.byCycleToolStripMenuItem_Click);
            // 
            // byBatchToolStripMenuItem
            // 
            this.byBatchToolStripMenuItem.Name = "byBatchToolStripMenuItem";
            resources.ApplyResources(this.byBatchToolStripMenuItem, "byBatchToolStripMenuItem");
            this.byBatchToolStripMenuItem.Click += new System.EventHandler(this.byBatchToolStripMenuItem_Click);
            // 
            // resamplingDataFileToolStripMenuItem
            // 
            resources.ApplyResources(this.resamplingDataFileToolStripMenuItem, "resamplingDataFileToolStripMenuItem");
            this.resamplingDataFileToolStripMenuItem.Name = "resamplingDataFileToolStripMenuItem";
            this.resamplingDataFileToolStripMenuItem.Click += new System.EventHandler(this.resamplingDataFileToolStripMenuItem_Click);
            // 
            // recoveryDataFileToolStripMenuItem
            // 
            this.recoveryDataFileToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.sMDataFilesToolStripMenuItem});
            this.recoveryDataFileToolStripMenuItem.Name = "recoveryDataFileToolStripMenuItem";
            resources.ApplyResources(this.recoveryDataFileToolStripMenuItem, "recoveryDataFileToolStripMenuItem");
            // 
            // sMDataFilesToolStripMenuItem
            // 
            this.sMDataFilesToolStripMenuItem.Image = global::SolraTor.Properties.Resources.recover;
            this.sMDataFilesToolStripMenuItem.Name = "sMDataFilesToolStripMenuItem";
            resources.ApplyResources(this.sMDataFilesToolStripMenuItem, "sMDataFilesToolStripMenuItem");
            this.sMDataFilesToolStripMenuItem.Click += new System.EventHandler(this.sMDataFilesToolStripMenuItem_Click);
            // 
            // multiWEDataConvertToolStripMenuItem
            // 
            resources.ApplyResources(this.multiWEDataConvertToolStripMenuItem, "multiWEDataConvertToolStripMenuItem");
            this.multiWEDataConvertToolStripMenuItem.Name = "multiWEDataConvertToolStripMenuItem";
            this.multiWEDataConvertToolStripMenuItem.Click += new System.EventHandler(this.multiWEDataConvertToolStripMenuItem_Click);
            // 
            // peakDectorToolStripMenuItem
            // 
            this.peakDectorToolStripMenuItem.Image = global::SolraTor.Properties.Resources.pd1;
            this.peakDectorToolStripMenuItem.Name = "peakDectorToolStripMenuItem";
            resources.ApplyResources(this.peakDectorToolStripMenuItem, "peakDectorToolStripMenuItem");
            this.peakDectorToolStripMenuItem.Click += new System.EventHandler(this.tsbtnPeakDector_Click);
            // 
            // substractIABToolStripMenuItem
            // 
            this.substractIABToolStripMenuItem.Name = "substractIABToolStripMenuItem";
            resources.ApplyResources(this.substractIABToolStripMenuItem, "substractIABToolStripMenuItem");
            this.substractIABToolStripMenuItem.Click += new System.EventHandler(this.tsbtnOpenMergeIData_Click);
            // 
            // toolStripSeparator8
            // 
            this.toolStripSeparator8.Name = "toolStripSeparator8";
            resources.ApplyResources(this.toolStripSeparator8, "toolStripSeparator8");
            // 
            // optionToolStripMenuItem
            // 
            this.optionToolStripMenuItem.Name = "optionToolStripMenuItem";
            resources.ApplyResources(this.optionToolStripMenuItem, "optionToolStripMenuItem");
            this.optionToolStripMenuItem.Click += new System.EventHandler(this.optionToolStripMenuItem_Click);
            // 
            // languageLToolStripMenuItem
            // 
            this.languageLToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.englishToolStripMenuItem,
            this.koreanToolStripMenuItem});
            this.languageLToolStripMenuItem.Name = "languageLToolStripMenuItem";
            resources.ApplyResources(this.languageLToolStripMenuItem, "languageLToolStripMenuItem");
            this.languageLToolStripMenuItem.DropDownOpening += new System.EventHandler(this.languageLToolStripMenuItem_DropDownOpening);
            // 
            // englishToolStripMenuItem
            // 
            resources.ApplyResources(this.englishToolStripMenuItem, "englishToolStripMenuItem");
            this.englishToolStripMenuItem.Name = "englishToolStripMenuItem";
            this.englishToolStripMenuItem.Click += new System.EventHandler(this.englishToolStripMenuItem_Click);
            // 
            // koreanToolStripMenuItem
            // 
            resources.ApplyResources(this.koreanToolStripMenuItem, "koreanToolStripMenuItem");
            this.koreanToolStripMenuItem.Name = "koreanToolStripMenuItem";
            this.koreanToolStripMenuItem.Click += new System.EventHandler(this.koreanToolStripMenuItem_Click);
            // 
            // windowsWToolStripMenuItem
            // 
            this.windowsWToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.closeAllWindowsToolStripMenuItem});
            this.windowsWToolStripMenuItem.Name = "windowsWToolStripMenuItem";
            resources.ApplyResources(this.windowsWToolStripMenuItem, "windowsWToolStripMenuItem");
            // 
            // closeAllWindowsToolStripMenuItem
            // 
            this.closeAllWindowsToolStripMenuItem.Name = "closeAllWindowsToolStripMenuItem";
            resources.ApplyResources(this.closeAllWindowsToolStripMenuItem, "closeAllWindowsToolStripMenuItem");
            this.closeAllWindowsToolStripMenuItem.Click += new System.EventHandler(this.closeAllWindowsToolStripMenuItem_Click);
            // 
            // helpHToolStripMenuItem
            // 
            this.helpHToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.userManualToolStripMenuItem,
            this.toolStripSeparator7,
            this.aboutSolraTorToolStripMenuItem});
            this.helpHToolStripMenuItem.Name = "helpHToolStripMenuItem";
            resources.ApplyResources(this.helpHToolStripMenuItem, "helpHToolStripMenuItem");
            // 
            // userManualToolStripMenuItem
            // 
            this.userManualToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.englishToolStripMenuItem1,
            this.koreanToolStripMenuItem1});
            this.userManualToolStripMenuItem.Name = "userManualToolStripMenuItem";
            resources.ApplyResources(this.userManualToolStripMenuItem, "userManualToolStripMenuItem");
            // 
            // englishToolStripMenuItem1
            // 
            this.englishToolStripMenuItem1.Name = "englishToolStripMenuItem1";
            resources.ApplyResources(this.englishToolStripMenuItem1, "englishToolStripMenuItem1");
            this.englishToolStripMenuItem1.Click += new System.EventHandler(this.englishToolStripMenuItem1_Click);
            // 
            // koreanToolStripMenuItem1
            // 
            this.koreanToolStripMenuItem1.Name = "koreanToolStripMenuItem1";
            resources.ApplyResources(this.koreanToolStripMenuItem1, "koreanToolStripMenuItem1");
            this.koreanToolStripMenuItem1.Click += new System.EventHandler(this.koreanToolStripMenuItem1_Click);
            // 
            // toolStripSeparator7
            // 
            this.toolStripSeparator7.Name = "toolStripSeparator7";
            resources.ApplyResources(this.toolStripSeparator7, "toolStripSeparator7");
            // 
            // aboutSolraTorToolStripMenuItem
            // 
            this.aboutSolraTorToolStripMenuItem.Name = "aboutSolraTorToolStripMenuItem";
            resources.ApplyResources(this.aboutSolraTorToolStripMenuItem, "aboutSolraTorToolStripMenuItem");
            this.aboutSolraTorToolStripMenuItem.Click += new System.EventHandler(this.aboutSolraTorToolStripMenuItem_Click);
            // 
            // toolStrip
            // 
            resources.ApplyResources(this.toolStrip, "toolStrip");
            this.toolStrip.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.toolStrip.ImageScalingSize = new System.Drawing.Size(24, 24);
            this.toolStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripLabel2,
            this.tsbtnGeneralGraph,
            this.toolStripLabel6,
            this.tsbtnCycleGraph,
            this.toolStripLabel19,
            this.tsbtnEISGraph,
            this.toolStripLabel5,
            this.tsbtnDataEditor,
            this.toolStripLabel4,
            this.tsbtnGraphProp,
            this.toolStripLabel3,
            this.toolStripSeparator4,
            this.toolStripLabel8,
            this.toolStripLabel12,
            this.tsbtnResampling,
            this.toolStripLabel7,
            this.tsbtnExport,
            this.toolStripLabel9,
            this.toolStripLabel13,
            this.tsbtnDataImport,
            this.toolStripLabel17,
            this.toolStripLabel18,
            this.tsbtnMultiWEDataConvert,
            this.toolStripLabel16,
            this.tsbtnPeakDector,
            this.toolStripLabel22,
            this.tsbtnOpenMergeIData,
            this.toolStripSeparator9,
            this.toolStripLabel20,
            this.toolStripLabel21,
            this.toolStripSeparator5,
            this.toolStripLabel10,
            this.toolStripLabel14,
            this.tsbtnCloseAllWindows,
            this.toolStripLabel1,
            this.toolStripSeparator6,
            this.toolStripLabel11,
            this.toolStripLabel15,
            this.tsbtnAbout});
            this.toolStrip.Name = "toolStrip";
            // 
            // toolStripLabel2
            // 
            resources.ApplyResources(this.toolStripLabel2, "toolStripLabel2");
            this.toolStripLabel2.Name = "toolStripLabel2";
            // 
            // tsbtnGeneralGraph
            // 
            this.tsbtnGeneralGraph.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            resources.ApplyResources(this.tsbtnGeneralGraph, "tsbtnGeneralGraph");
            this.tsbtnGeneralGraph.Name = "tsbtnGeneralGraph";
            this.tsbtnGeneralGraph.Click += new System.EventHandler(this.generalGraphToolStripMenuItem_Click);
            // 
            // toolStripLabel6
            // 
            resources.ApplyResources(this.toolStripLabel6, "toolStripLabel6");
            this.toolStripLabel6.Name = "toolStripLabel6";
            // 
            // tsbtnCycleGraph
            // 
            this.tsbtnCycleGraph.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            resources.ApplyResources(this.tsbtnCycleGraph, "tsbtnCycleGraph");
            this.tsbtnCycleGraph.Name = "tsbtnCycleGraph";
            this.tsbtnCycleGraph.Click += new System.EventHandler(this.cycleGraphToolStripMenuItem_Click);
            // 
            // toolStripLabel19
            // 
            resources.ApplyResources(this.toolStripLabel19, "toolStripLabel19");
            this.toolStripLabel19.Name = "toolStripLabel19";
            // 
            // tsbtnEISGraph
            // 
            this.tsbtnEISGraph.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            resources.ApplyResources(this.tsbtnEISGraph, "tsbtnEISGraph");
            this.tsbtnEISGraph.Name = "tsbtnEISGraph";
            this.tsbtnEISGraph.Click += new System.EventHandler(this.tsbtnEISGraph_Click);
            // 
            // toolStripLabel5
            // 
            resources.ApplyResources(this.toolStripLabel5, "toolStripLabel5");
            this.toolStripLabel5.Name = "toolStripLabel5";
            // 
            // tsbtnDataEditor
            // 
            this.tsbtnDataEditor.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            resources.ApplyResources(this.tsbtnDataEditor, "tsbtnDataEditor");
            this.tsbtnDataEditor.Name = "tsbtnDataEditor";
            this.tsbtnDataEditor.Click += new System.EventHandler(this.dataEditorToolStripMenuItem_Click);
            // 
            // toolStripLabel4
            // 
            resources.ApplyResources(this.toolStripLabel4, "toolStripLabel4");
            this.toolStripLabel4.Name = "toolStripLabel4";
            // 
            // tsbtnGraphProp
            // 
            this.tsbtnGraphProp.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            resources.ApplyResources(this.tsbtnGraphProp, "tsbtnGraphProp");
            this.tsbtnGraphProp.Name = "tsbtnGraphProp";
            this.tsbtnGraphProp.Click += new System.EventHandler(this.graphPropertiesToolStripMenuItem_Click);
            // 
            // toolStripLabel3
            // 
            resources.ApplyResources(this.toolStripLabel3, "toolStripLabel3");
            this.toolStripLabel3.Name = "toolStripLabel3";
            // 
            // toolStripSeparator4
            // 
            this.toolStripSeparator4.Name = "toolStripSeparator4";
            resources.ApplyResources(this.toolStripSeparator4, "toolStripSeparator4");
            // 
            // toolStripLabel8
            // 
            this.toolStripLabel8.Name = "toolStripLabel8";
            resources.ApplyResources(this.toolStripLabel8, "toolStripLabel8");
            // 
            // toolStripLabel12
            // 
            resources.ApplyResources(this.toolStripLabel12, "toolStripLabel12");
            this.toolStripLabel12.Name = "toolStripLabel12";
            // 
            // tsbtnResampling
            // 
            this.tsbtnResampling.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            resources.ApplyResources(this.tsbtnResampling, "tsbtnResampling");
            this.tsbtnResampling.Name = "tsbtnResampling";
            this.tsbtnResampling.Click += new System.EventHandler(this.resamplingDataFileToolStripMenuItem_Click);
            // 
            // toolStripLabel7
            // 
            resources.ApplyResources(this.toolStripLabel7, "toolStripLabel7");
            this.toolStripLabel7.Name = "toolStripLabel7";
            // 
            // tsbtnExport
            // 
            this.tsbtnExport.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            resources.ApplyResources(this.tsbtnExport, "tsbtnExport");
            this.tsbtnExport.Name = "tsbtnExport";
            this.tsbtnExport.Click += new System.EventHandler(this.exportDataFilesToolStripMenuItem_Click);
            // 
            // toolStripLabel9
            // 
            this.toolStripLabel9.Name = "toolStripLabel9";
            resources.ApplyResources(this.toolStripLabel9, "toolStripLabel9");
            // 
            // toolStripLabel13
            // 
            resources.ApplyResources(this.toolStripLabel13, "toolStripLabel13");
            this.toolStripLabel13.Name = "toolStripLabel13";
            // 
            // tsbtnDataImport
            // 
            this.tsbtnDataImport.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsbtnDataImport.Name = "tsbtnDataImport";
            resources.ApplyResources(this.tsbtnDataImport, "tsbtnDataImport");
            this.tsbtnDataImport.Click += new System.EventHandler(this.tsbtnDataImport_Click);
            // 
            // toolStripLabel17
            // 
            this.toolStripLabel17.Name = "toolStripLabel17";
            resources.ApplyResources(this.toolStripLabel17, "toolStripLabel17");
            // 
            // toolStripLabel18
            // 
            this.toolStripLabel18.Name = "toolStripLabel18";
            resources.ApplyResources(this.toolStripLabel18, "toolStripLabel18");
            // 
            // tsbtnMultiWEDataConvert
            // 
            this.tsbtnMultiWEDataConvert.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            resources.ApplyResources(this.tsbtnMultiWEDataConvert, "tsbtnMultiWEDataConvert");
            this.tsbtnMultiWEDataConvert.Name = "tsbtnMultiWEDataConvert";
            this.tsbtnMultiWEDataConvert.Click += new System.EventHandler(this.multiWEDataConvertToolStripMenuItem_Click);
            // 
            // toolStripLabel16
            // 
            this.toolStripLabel16.Name = "toolStripLabel16";
            resources.ApplyResources(this.toolStripLabel16, "toolStripLabel16");
            // 
            // tsbtnPeakDector
            // 
            this.tsbtnPeakDector.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            resources.ApplyResources(this.tsbtnPeakDector, "tsbtnPeakDector");
            this.tsbtnPeakDector.Name = "tsbtnPeakDector";
            this.tsbtnPeakDector.Click += new System.EventHandler(this.tsbtnPeakDector_Click);
            // 
            // tsbtnOpenMergeIData
            // 
            this.tsbtnOpenMergeIData.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            resources.ApplyResources(this.tsbtnOpenMergeIData, "tsbtnOpenMergeIData");
            this.tsbtnOpenMergeIData.Name = "tsbtnOpenMergeIData";
            this.tsbtnOpenMergeIData.Click += new System.EventHandler(this.tsbtnOpenMergeIData_Click);
            // 
            // toolStripSeparator9
            // 
            this.toolStripSeparator9.Name = "toolStripSeparator9";
            resources.ApplyResources(this.toolStripSeparator9, "toolStripSeparator9");
            // 
            // toolStripLabel20
            // 
            resources.ApplyResources(this.toolStripLabel20, "toolStripLabel20");
            this.toolStripLabel20.Name = "toolStripLabel20";
            // 
            // toolStripLabel21
            // 
            this.toolStripLabel21.Name = "toolStripLabel21";
            resources.ApplyResources(this.toolStripLabel21, "toolStripLabel21");
            // 
            // toolStripSeparator5
            // 
            this.toolStripSeparator5.Name = "toolStripSeparator5";
            resources.ApplyResources(this.toolStripSeparator5, "toolStripSeparator5");
            // 
            // toolStripLabel10
            // 
            this.toolStripLabel10.Name = "toolStripLabel10";
            resources.ApplyResources(this.toolStripLabel10, "toolStripLabel10");
            // 
            // toolStripLabel14
            // 
            resources.ApplyResources(this.toolStripLabel14, "toolStripLabel14");
            this.toolStripLabel14.Name = "toolStripLabel14";
            // 
            // tsbtnCloseAllWindows
            // 
            this.tsbtnCloseAllWindows.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            resources.ApplyResources(this.tsbtnCloseAllWindows, "tsbtnCloseAllWindows");
            this.tsbtnCloseAllWindows.Name = "tsbtnCloseAllWindows";
            this.tsbtnCloseAllWindows.Click += new System.EventHandler(this.closeAllWindowsToolStripMenuItem_Click);
            // 
            // toolStripLabel1
            // 
            resources.ApplyResources(this.toolStripLabel1, "toolStripLabel1");
            this.toolStripLabel1.Name = "toolStripLabel1";
            // 
            // toolStripSeparator6
            // 
            this.toolStripSeparator6.Name = "toolStripSeparator6";
            resources.ApplyResources(this.toolStripSeparator6, "toolStripSeparator6");
            // 
            // toolStripLabel11
            // 
            this.toolStripLabel11.Name = "toolStripLabel11";
            resources.ApplyResources(this.toolStripLabel11, "toolStripLabel11");
            // 
            // toolStripLabel15
            // 
            resources.ApplyResources(this.toolStripLabel15, "toolStripLabel15");
            this.toolStripLabel15.Name = "toolStripLabel15";
            // 
            // tsbtnAbout
            // 
            this.tsbtnAbout.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            resources.ApplyResources(this.tsbtnAbout, "tsbtnAbout");
            this.tsbtnAbout.Name = "tsbtnAbout";
            this.tsbtnAbout.Click += new System.EventHandler(this.aboutSolraTorToolStripMenuItem_Click);
            // 
            // toolStripLabel22
            // 
            resources.ApplyResources(this.toolStripLabel22, "toolStripLabel22");
            this.toolStripLabel22.Name = "toolStripLabel22";
            // 
            // MainForm
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.Controls.Add(this.toolStrip);
            this.Controls.Add(this.menuStrip);
            this.IsMdiContainer = true;
            this.MainMenuStrip = this.menuStrip;
            this.Name = "MainForm";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.MainForm_FormClosed);
            this.Load += new System.EventHandler(this.MainForm_Load);
            this.menuStrip.ResumeLayout(false);
            this.menuStrip.PerformLayout();
            this.toolStrip.ResumeLayout(false);
            this.toolStrip.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private MenuStrip menuStrip;
        private ToolStripMenuItem graphGToolStripMenuItem;
        private ToolStripMenuItem generalGraphToolStripMenuItem;
        private ToolStripMenuItem toolsToolStripMenuItem;
        private ToolStripMenuItem splitDataFilesToolStripMenuItem;
        private ToolStripMenuItem resamplingDataFileToolStripMenuItem;
        private ToolStripMenuItem exportDataFilesToolStripMenuItem;
        private ToolStripMenuItem cycleGraphToolStripMenuItem;
        private ToolStripMenuItem dataEditorToolStripMenuItem;
        private ToolStripSeparator toolStripSeparator1;
        private ToolStripSeparator toolStripSeparator2;
        private ToolStrip toolStrip;
        private ToolStripButton tsbtnGeneralGraph;
        private ToolStripButton tsbtnCycleGraph;
        private ToolStripButton tsbtnDataEditor;
        private ToolStripButton tsbtnGraphProp;
        private ToolStripButton tsbtnResampling;
        private ToolStripButton tsbtnExport;
        private ToolStripLabel toolStripLabel2;
        private ToolStripLabel toolStripLabel4;
        private ToolStripLabel toolStripLabel3;
        private ToolStripLabel toolStripLabel6;
        private ToolStripLabel toolStripLabel5;
        private ToolStripLabel toolStripLabel7;
        private ToolStripSeparator toolStripSeparator3;
        private ToolStripMenuItem graphPropertiesToolStripMenuItem;
        private ToolStripMenuItem languageLToolStripMenuItem;
        private ToolStripMenuItem englishToolStripMenuItem;
        private ToolStripMenuItem koreanToolStripMenuItem;
        private ToolStripMenuItem windowsWToolStripMenuItem;
        private ToolStripMenuItem closeAllWindowsToolStripMenuItem;
        private ToolStripMenuItem helpHToolStripMenuItem;
        private ToolStripMenuItem aboutSolraTorToolStripMenuItem;
        private ToolStripSeparator toolStripSeparator4;
        private ToolStripLabel toolStripLabel8;
        private ToolStripLabel toolStripLabel9;
        private ToolStripSeparator toolStripSeparator5;
        private ToolStripLabel toolStripLabel10;
        private ToolStripButton tsbtnCloseAllWindows;
        private ToolStripLabel toolStripLabel1;
        private ToolStripSeparator toolStripSeparator6;
        private ToolStripLabel toolStripLabel11;
        private ToolStripButton tsbtnAbout;
        private ToolStripLabel toolStripLabel12;
        private ToolStripLabel toolStripLabel13;
        private ToolStripLabel toolStripLabel14;
        private ToolStripLabel toolStripLabel15;
        private ToolStripButton tsbtnMultiWEDataConvert;
        private ToolStripLabel toolStripLabel16;
        private ToolStripMenuItem multiWEDataConvertToolStripMenuItem;
        private ToolStripButton tsbtnDataImport;
        private ToolStripLabel toolStripLabel17;
        private ToolStripMenuItem userManualToolStripMenuItem;
        private ToolStripMenuItem englishToolStripMenuItem1;
        private ToolStripSeparator toolStripSeparator7;
        private ToolStripLabel toolStripLabel18;
        private ToolStripMenuItem koreanToolStripMenuItem1;
        private ToolStripButton tsbtnEISGraph;
        private ToolStripLabel toolStripLabel19;
        private ToolStripSeparator toolStripSeparator8;
        private ToolStripMenuItem optionToolStripMenuItem;
    }
}
