using System.Collections.Generic;
using System.Xml.Serialization;

namespace Alrinia.FX.App.CDT2.Ui.SpecialMotors
{
    /// <summary>
    /// Special motors file (XML): the file version, the object ids a motor entry may set and the
    /// motor entries.
    /// </summary>
    [XmlRoot("SpecialMotors")]
    public class XMLSpecialMotors
    {
        public string Version { get; set; }

        [XmlArrayItem("ObjectId")]
        public List<string> ValidObjectIds { get; set; } = new List<string>();

        [XmlArrayItem("SpecialMotor")]
        public List<XMLSpecialMotor> SpecialMotorList { get; set; } = new List<XMLSpecialMotor>();
    }

    /// <summary>
    /// One special motor: its Z number (PRM_5402), M number, description and parameter values.
    /// </summary>
    public class XMLSpecialMotor
    {
        public string ZNumber { get; set; }

        public string MNumber { get; set; }

        public string Description { get; set; }

        [XmlArrayItem("Parameter")]
        public List<XMLSpecialMotorParameter> Parameters { get; set; } = new List<XMLSpecialMotorParameter>();
    }

    /// <summary>
    /// The value (as the data object's value string) of one parameter of a special motor.
    /// </summary>
    public class XMLSpecialMotorParameter
    {
        [XmlAttribute]
        public string ObjectId { get; set; }

        [XmlAttribute]
        public string Value { get; set; }
    }
}
