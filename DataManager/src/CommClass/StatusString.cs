namespace DataManager.CommClass
{
    /// <summary>
    /// Cell value of a file row: a percent drawn as a bar and the text drawn over it. The text is
    /// either given directly or the name of the conversion status.
    /// </summary>
    public class StatusString
    {
        private string _Text;
        private eConvStatus _Status;

        public int Value { get; set; }

        public eConvStatus Status
        {
            get { return _Status; }
            set { _Status = value; _Text = null; }
        }

        public StatusString(int value, string text)
        {
            Value = value;
            _Text = text;
        }

        public StatusString(int value, eConvStatus status)
        {
            Value = value;
            _Status = status;
        }

        public string GetStatus()
        {
            return _Text ?? _Status.ToString();
        }

        public override string ToString()
        {
            return GetStatus();
        }
    }
}
