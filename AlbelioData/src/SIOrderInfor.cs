/*
 * Serializable record of one unit's order, owner, delivery and warranty details, with no logic
 * beyond its display string.
 */
using System;
using System.Runtime.Serialization.Formatters.Binary;

namespace AlbelioData
{
    [Serializable]
    public class SIOrderInfor
    {
        public string SerialNo { get; set; }
        public string OrderNo { get; set; }
        public string Model { get; set; }
        public int ChannelNo { get; set; }
        public string Organization { get; set; }
        public string UserName { get; set; }
        public string Email { get; set; }
        public string Distributor { get; set; }
        public DateTime DeliveryDate { get; set; }
        public DateTime Warranty { get; set; }
        public string Memo { get; set; }

        public override string ToString()
        {
            // The display form is Model and SerialNo joined by a colon; a null part formats as
            // empty text.
            return string.Format("{0}:{1}", Model, SerialNo);
        }
    }
}
