#pragma warning disable 1591

namespace Ags.Services {
    using System.Xml.Serialization;
    
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "2.0.50727.312")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.esri.com/schemas/ArcGIS/9.3")]
    public partial class NumericFormat {
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=0, Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public esriRoundingOptionEnum RoundingOption;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool RoundingOptionSpecified;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=1, Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public int RoundingValue;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool RoundingValueSpecified;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=2, Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public esriNumericAlignmentEnum AlignmentOption;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool AlignmentOptionSpecified;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=3, Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public int AlignmentWidth;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool AlignmentWidthSpecified;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=4, Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public bool UseSeparator;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool UseSeparatorSpecified;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=5, Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public bool ZeroPad;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool ZeroPadSpecified;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=6, Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public bool ShowPlus;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool ShowPlusSpecified;
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "2.0.50727.312")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(AlternatingScaleBar))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(SingleDivisionScaleBar))]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.esri.com/schemas/ArcGIS/9.3")]
    public abstract partial class ScaleBar {
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=0, Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public double BarHeight;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool BarHeightSpecified;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=1, Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public double Division;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool DivisionSpecified;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=2, Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public short Divisions;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool DivisionsSpecified;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=3, Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public short DivisionsBeforeZero;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool DivisionsBeforeZeroSpecified;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=4, Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public short Subdivisions;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool SubdivisionsSpecified;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=5, Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public esriUnits Units;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool UnitsSpecified;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=6, Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string UnitLabel;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=7, Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public esriScaleBarPos UnitLabelPosition;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool UnitLabelPositionSpecified;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=8, Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public double UnitLabelGap;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool UnitLabelGapSpecified;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=9, Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public TextSymbol UnitLabelSymbol;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=10, Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public esriScaleBarFrequency LabelFrequency;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool LabelFrequencySpecified;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=11, Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public esriVertPosEnum LabelPosition;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool LabelPositionSpecified;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=12, Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public double LabelGap;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool LabelGapSpecified;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=13, Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public TextSymbol LabelSymbol;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=14, Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public NumericFormat NumberFormat;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=15, Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public esriScaleBarResizeHint ResizeHint;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool ResizeHintSpecified;
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "2.0.50727.312")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(TextSymbol))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(FillSymbol))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(PictureFillSymbol))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(XMLBinaryFillSymbol))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(SimpleFillSymbol))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(SimpleLineSymbol))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(MarkerSymbol))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(PictureMarkerSymbol))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(LineSymbol))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(CartographicMarkerSymbol))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(CharacterMarkerSymbol))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(SimpleMarkerSymbol))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(XMLBinarySymbol))]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.esri.com/schemas/ArcGIS/9.3")]
    public abstract partial class Symbol {
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "2.0.50727.312")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.esri.com/schemas/ArcGIS/9.3")]
    public partial class HsvColor : Color {
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=0, Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public short Hue;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=1, Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public byte Saturation;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=2, Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public byte Value;
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "2.0.50727.312")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.esri.com/schemas/ArcGIS/9.3")]
    public partial class HlsColor : Color {
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=0, Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public short Hue;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=1, Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public byte Lightness;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=2, Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public byte Saturation;
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "2.0.50727.312")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.esri.com/schemas/ArcGIS/9.3")]
    public partial class RgbColor : Color {
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=0, Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public byte Red;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=1, Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public byte Green;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=2, Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public byte Blue;
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "2.0.50727.312")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.esri.com/schemas/ArcGIS/9.3")]
    public partial class GrayColor : Color {
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=0, Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public byte GrayLevel;
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "2.0.50727.312")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.esri.com/schemas/ArcGIS/9.3")]
    public partial class XMLBinarySymbol : Symbol {
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=0, Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public XMLPersistedObject Data;
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "2.0.50727.312")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.esri.com/schemas/ArcGIS/9.3")]
    public partial class XMLPersistedObject {
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=0, Form=System.Xml.Schema.XmlSchemaForm.Unqualified, DataType="base64Binary")]
        public byte[] Bytes;
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "2.0.50727.312")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(CartographicMarkerSymbol))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(CharacterMarkerSymbol))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(PictureMarkerSymbol))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(SimpleMarkerSymbol))]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.esri.com/schemas/ArcGIS/9.3")]
    public abstract partial class MarkerSymbol : Symbol {
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=0, Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public double Angle;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=1, Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public Color Color;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=2, Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public double Size;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=3, Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public double XOffset;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=4, Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public double YOffset;
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "2.0.50727.312")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(PictureMarkerSymbol))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(CharacterMarkerSymbol))]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.esri.com/schemas/ArcGIS/9.3")]
    public abstract partial class CartographicMarkerSymbol : MarkerSymbol {
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=0, Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public double XScale;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=1, Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public double YScale;

        /// <remarks/>
        public CartographicMarkerSymbol() {
            this.XScale = 1;
            this.YScale = 1;
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "2.0.50727.312")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.esri.com/schemas/ArcGIS/9.3")]
    public partial class PictureMarkerSymbol : CartographicMarkerSymbol {
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=0, Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public Color BgColor;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=1, Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public Color BitmapTransColor;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=2, Form=System.Xml.Schema.XmlSchemaForm.Unqualified, DataType="base64Binary")]
        public byte[] Picture;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=3, Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public Color FgColor;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=4, Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public bool Swap1BitColor;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool Swap1BitColorSpecified;
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "2.0.50727.312")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.esri.com/schemas/ArcGIS/9.3")]
    public partial class CharacterMarkerSymbol : CartographicMarkerSymbol {
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=0, Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public int CharacterIndex;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=1, Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string FontName;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=2, Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public bool FontItalic;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool FontItalicSpecified;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=3, Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public bool FontUnderline;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool FontUnderlineSpecified;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=4, Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public bool FontStrikethrough;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool FontStrikethroughSpecified;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=5, Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public int FontWeight;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool FontWeightSpecified;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=6, Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public int FontCharset;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool FontCharsetSpecified;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=7, Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public int FontSizeHi;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool FontSizeHiSpecified;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=8, Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public int FontSizeLo;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool FontSizeLoSpecified;
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "2.0.50727.312")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.esri.com/schemas/ArcGIS/9.3")]
    public partial class SimpleMarkerSymbol : MarkerSymbol {
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=0, Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public bool Outline;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=1, Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public double OutlineSize;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=2, Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public Color OutlineColor;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=3, Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public esriSimpleMarkerStyle Style;
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "2.0.50727.312")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(SimpleLineSymbol))]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.esri.com/schemas/ArcGIS/9.3")]
    public abstract partial class LineSymbol : Symbol {
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=0, Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public Color Color;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=1, Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public double Width;
    }
}
#pragma warning restore 1591
