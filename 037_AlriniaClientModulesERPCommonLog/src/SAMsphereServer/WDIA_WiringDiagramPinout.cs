namespace Alrinia.Client.Modules.ERP.Common.Logic.SAMsphereServer
{
    using System.Diagnostics;

    [DebuggerStepThrough]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.3")]
    [System.Runtime.Serialization.DataContractAttribute(Name="WDIA_WiringDiagramPinout", Namespace="http://schemas.datacontract.org/2004/07/SAMsphere")]
    internal class WDIA_WiringDiagramPinout
    {
        private string P01Field;

        private string P02Field;

        private string P03Field;

        private string P04Field;

        private string P05Field;

        private string P06Field;

        private string P07Field;

        private string P08Field;

        private string P09Field;

        private string P10Field;

        private string P11Field;

        private string P12Field;

        private string P13Field;

        private string P14Field;

        private string P15Field;

        private string P16Field;

        private string P17Field;

        private string P18Field;

        private string P19Field;

        private string P20Field;

        private string P21Field;

        private string P22Field;

        private string P23Field;

        private string P24Field;

        private string P25Field;

        private string P26Field;

        private string P27Field;

        private string P28Field;

        private string P29Field;

        private string P30Field;

        private string P31Field;

        private string P32Field;

        private string P33Field;

        private string P34Field;

        private string P35Field;

        private string P36Field;

        private string P37Field;

        private string P38Field;

        private string P39Field;

        private string P40Field;

        private string P41Field;

        private string P42Field;

        private string P43Field;

        private string P44Field;

        private string P45Field;

        private string P46Field;

        private string P47Field;

        private string P48Field;

        private string P49Field;

        private string P50Field;

        private string P51Field;

        private string P52Field;

        private string P53Field;

        private string P54Field;

        private string P55Field;

        private string P56Field;

        private string P57Field;

        private string P58Field;

        private string P59Field;

        private string P60Field;

        private string P61Field;

        private string P62Field;

        private string P63Field;

        private string P64Field;

        private string P65Field;

        private string P66Field;

        private string P67Field;

        private string P68Field;

        private string P69Field;

        private string P70Field;

        private string PinoutTypeField;

        private string UField;

        private string U1Field;

        private string U2Field;

        private string VField;

        private string V1Field;

        private string V2Field;

        private string WField;

        private string W1Field;

        private string W2Field;

        private string WiringDiagramNoField;

        [System.Runtime.Serialization.DataMemberAttribute()]
        internal string P01
        {
            get
            {
                return this.P01Field;
            }
            set
            {
                this.P01Field = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        internal string P02
        {
            get
            {
                return this.P02Field;
            }
            set
            {
                this.P02Field = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        internal string P03
        {
            get
            {
                return this.P03Field;
            }
            set
            {
                this.P03Field = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        internal string P04
        {
            get
            {
                return this.P04Field;
            }
            set
            {
                this.P04Field = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        internal string P05
        {
            get
            {
                return this.P05Field;
            }
            set
            {
                this.P05Field = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        internal string P06
        {
            get
            {
                return this.P06Field;
            }
            set
            {
                this.P06Field = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        internal string P07
        {
            get
            {
                return this.P07Field;
            }
            set
            {
                this.P07Field = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        internal string P08
        {
            get
            {
                return this.P08Field;
            }
            set
            {
                this.P08Field = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        internal string P09
        {
            get
            {
                return this.P09Field;
            }
            set
            {
                this.P09Field = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        internal string P10
        {
            get
            {
                return this.P10Field;
            }
            set
            {
                this.P10Field = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        internal string P11
        {
            get
            {
                return this.P11Field;
            }
            set
            {
                this.P11Field = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        internal string P12
        {
            get
            {
                return this.P12Field;
            }
            set
            {
                this.P12Field = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        internal string P13
        {
            get
            {
                return this.P13Field;
            }
            set
            {
                this.P13Field = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        internal string P14
        {
            get
            {
                return this.P14Field;
            }
            set
            {
                this.P14Field = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        internal string P15
        {
            get
            {
                return this.P15Field;
            }
            set
            {
                this.P15Field = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        internal string P16
        {
            get
            {
                return this.P16Field;
            }
            set
            {
                this.P16Field = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        internal string P17
        {
            get
            {
                return this.P17Field;
            }
            set
            {
                this.P17Field = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        internal string P18
        {
            get
            {
                return this.P18Field;
            }
            set
            {
                this.P18Field = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        internal string P19
        {
            get
            {
                return this.P19Field;
            }
            set
            {
                this.P19Field = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        internal string P20
        {
            get
            {
                return this.P20Field;
            }
            set
            {
                this.P20Field = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        internal string P21
        {
            get
            {
                return this.P21Field;
            }
            set
            {
                this.P21Field = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        internal string P22
        {
            get
            {
                return this.P22Field;
            }
            set
            {
                this.P22Field = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        internal string P23
        {
            get
            {
                return this.P23Field;
            }
            set
            {
                this.P23Field = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        internal string P24
        {
            get
            {
                return this.P24Field;
            }
            set
            {
                this.P24Field = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        internal string P25
        {
            get
            {
                return this.P25Field;
            }
            set
            {
                this.P25Field = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        internal string P26
        {
            get
            {
                return this.P26Field;
            }
            set
            {
                this.P26Field = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        internal string P27
        {
            get
            {
                return this.P27Field;
            }
            set
            {
                this.P27Field = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        internal string P28
        {
            get
            {
                return this.P28Field;
            }
            set
            {
                this.P28Field = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        internal string P29
        {
            get
            {
                return this.P29Field;
            }
            set
            {
                this.P29Field = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        internal string P30
        {
            get
            {
                return this.P30Field;
            }
            set
            {
                this.P30Field = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        internal string P31
        {
            get
            {
                return this.P31Field;
            }
            set
            {
                this.P31Field = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        internal string P32
        {
            get
            {
                return this.P32Field;
            }
            set
            {
                this.P32Field = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        internal string P33
        {
            get
            {
                return this.P33Field;
            }
            set
            {
                this.P33Field = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        internal string P34
        {
            get
            {
                return this.P34Field;
            }
            set
            {
                this.P34Field = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        internal string P35
        {
            get
            {
                return this.P35Field;
            }
            set
            {
                this.P35Field = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        internal string P36
        {
            get
            {
                return this.P36Field;
            }
            set
            {
                this.P36Field = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        internal string P37
        {
            get
            {
                return this.P37Field;
            }
            set
            {
                this.P37Field = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        internal string P38
        {
            get
            {
                return this.P38Field;
            }
            set
            {
                this.P38Field = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        internal string P39
        {
            get
            {
                return this.P39Field;
            }
            set
            {
                this.P39Field = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        internal string P40
        {
            get
            {
                return this.P40Field;
            }
            set
            {
                this.P40Field = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        internal string P41
        {
            get
            {
                return this.P41Field;
            }
            set
            {
                this.P41Field = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        internal string P42
        {
            get
            {
                return this.P42Field;
            }
            set
            {
                this.P42Field = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        internal string P43
        {
            get
            {
                return this.P43Field;
            }
            set
            {
                this.P43Field = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        internal string P44
        {
            get
            {
                return this.P44Field;
            }
            set
            {
                this.P44Field = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        internal string P45
        {
            get
            {
                return this.P45Field;
            }
            set
            {
                this.P45Field = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        internal string P46
        {
            get
            {
                return this.P46Field;
            }
            set
            {
                this.P46Field = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        internal string P47
        {
            get
            {
                return this.P47Field;
            }
            set
            {
                this.P47Field = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        internal string P48
        {
            get
            {
                return this.P48Field;
            }
            set
            {
                this.P48Field = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        internal string P49
        {
            get
            {
                return this.P49Field;
            }
            set
            {
                this.P49Field = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        internal string P50
        {
            get
            {
                return this.P50Field;
            }
            set
            {
                this.P50Field = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        internal string P51
        {
            get
            {
                return this.P51Field;
            }
            set
            {
                this.P51Field = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        internal string P52
        {
            get
            {
                return this.P52Field;
            }
            set
            {
                this.P52Field = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        internal string P53
        {
            get
            {
                return this.P53Field;
            }
            set
            {
                this.P53Field = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        internal string P54
        {
            get
            {
                return this.P54Field;
            }
            set
            {
                this.P54Field = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        internal string P55
        {
            get
            {
                return this.P55Field;
            }
            set
            {
                this.P55Field = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        internal string P56
        {
            get
            {
                return this.P56Field;
            }
            set
            {
                this.P56Field = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        internal string P57
        {
            get
            {
                return this.P57Field;
            }
            set
            {
                this.P57Field = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        internal string P58
        {
            get
            {
                return this.P58Field;
            }
            set
            {
                this.P58Field = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        internal string P59
        {
            get
            {
                return this.P59Field;
            }
            set
            {
                this.P59Field = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        internal string P60
        {
            get
            {
                return this.P60Field;
            }
            set
            {
                this.P60Field = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        internal string P61
        {
            get
            {
                return this.P61Field;
            }
            set
            {
                this.P61Field = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        internal string P62
        {
            get
            {
                return this.P62Field;
            }
            set
            {
                this.P62Field = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        internal string P63
        {
            get
            {
                return this.P63Field;
            }
            set
            {
                this.P63Field = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        internal string P64
        {
            get
            {
                return this.P64Field;
            }
            set
            {
                this.P64Field = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        internal string P65
        {
            get
            {
                return this.P65Field;
            }
            set
            {
                this.P65Field = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        internal string P66
        {
            get
            {
                return this.P66Field;
            }
            set
            {
                this.P66Field = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        internal string P67
        {
            get
            {
                return this.P67Field;
            }
            set
            {
                this.P67Field = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        internal string P68
        {
            get
            {
                return this.P68Field;
            }
            set
            {
                this.P68Field = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        internal string P69
        {
            get
            {
                return this.P69Field;
            }
            set
            {
                this.P69Field = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        internal string P70
        {
            get
            {
                return this.P70Field;
            }
            set
            {
                this.P70Field = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        internal string PinoutType
        {
            get
            {
                return this.PinoutTypeField;
            }
            set
            {
                this.PinoutTypeField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        internal string U
        {
            get
            {
                return this.UField;
            }
            set
            {
                this.UField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        internal string U1
        {
            get
            {
                return this.U1Field;
            }
            set
            {
                this.U1Field = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        internal string U2
        {
            get
            {
                return this.U2Field;
            }
            set
            {
                this.U2Field = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        internal string V
        {
            get
            {
                return this.VField;
            }
            set
            {
                this.VField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        internal string V1
        {
            get
            {
                return this.V1Field;
            }
            set
            {
                this.V1Field = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        internal string V2
        {
            get
            {
                return this.V2Field;
            }
            set
            {
                this.V2Field = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        internal string W
        {
            get
            {
                return this.WField;
            }
            set
            {
                this.WField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        internal string W1
        {
            get
            {
                return this.W1Field;
            }
            set
            {
                this.W1Field = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        internal string W2
        {
            get
            {
                return this.W2Field;
            }
            set
            {
                this.W2Field = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        internal string WiringDiagramNo
        {
            get
            {
                return this.WiringDiagramNoField;
            }
            set
            {
                this.WiringDiagramNoField = value;
            }
        }
    }
}
