// Data types of ISoapTranslator that the client slices and SoldevioConnector read but no slice
// defines (XmlSerializer types, Namespace ""), with the members their callers use.
namespace ConnectionManager.PTSService {
    using System.Xml.Serialization;
    
    
    /// <summary>A translation; IsFromED is set when Value is dictionary HTML.</summary>
    [XmlTypeAttribute(Namespace="")]
    public partial class ExTranslateResult {
        public string Value { get; set; }
        public bool IsFromED { get; set; }
    }
    
    /// <summary>A language pair: Id is the direction id, Name "Source-Target", RFCPrefix "[xx][yy]".</summary>
    [XmlTypeAttribute(Namespace="")]
    public partial class DirectionInfo {
        public string Id { get; set; }
        public string Name { get; set; }
        public string RFCPrefix { get; set; }
    }
    
    /// <summary>A template (profile) of a direction.</summary>
    [XmlTypeAttribute(Namespace="")]
    public partial class TopicInfo {
        public string Name { get; set; }
        public string Guid { get; set; }
    }
    
    /// <summary>The data of a template.</summary>
    [XmlTypeAttribute(Namespace="")]
    public partial class TopicData {
        public string Name { get; set; }
        public string Guid { get; set; }
    }
    
    [XmlTypeAttribute(Namespace="")]
    public partial class UserAccountInfo {
        public string Name { get; set; }
        public string Email { get; set; }
    }
    
    /// <summary>Entry of the server profile (for example key "UICulture").</summary>
    [XmlTypeAttribute(Namespace="")]
    public partial class PtsProfileEntry {
        public string key { get; set; }
        public string value { get; set; }
    }
    
    /// <summary>The templates of one direction: key is the direction Id.</summary>
    [XmlTypeAttribute(Namespace="")]
    public partial class PtsTopicsEntry {
        public string key { get; set; }
        public TopicInfo[] value { get; set; }
    }
    
    /// <summary>The formats the server's converters read.</summary>
    public enum ConverterFormat {
        Unknown,
        TEXT_PLAIN,
        TEXT_HTML,
        RTF,
        DOCX,
        PDF,
        IMAGE_JPEG,
        IMAGE_PNG,
        IMAGE_TIFF,
        IMAGE_BMP,
    }
    
    [XmlTypeAttribute(Namespace="")]
    public partial class ConverterInfo {
        public ConverterFormat Format { get; set; }
        public string Name { get; set; }
    }
    
    [XmlTypeAttribute(Namespace="")]
    public partial class PtsInfo {
        public PtsProfileEntry[] Profile { get; set; }
        public DirectionInfo[] Directions { get; set; }
    }
    
    /// <summary>What GetPtsInfo2 returns for the sections named in its filter.</summary>
    [XmlTypeAttribute(Namespace="")]
    public partial class PtsInfo2 {
        public PtsProfileEntry[] Profile { get; set; }
        public DirectionInfo[] Directions { get; set; }
        public PtsTopicsEntry[] Topics { get; set; }
        public ConverterInfo[] Converters { get; set; }
    }
    
    /// <summary>States of a document the server translates.</summary>
    public enum UserDocumentState {
        Waiting,
        Trans,
        Completed,
        CompletedWithErrors,
        Error,
        Stopped,
    }
    
    /// <summary>The members the callers read on a document's status.</summary>
    public partial class TranslateFormatInfo {
        public string Name { get; set; }
        public string Guid { get; set; }
        public byte Percent { get; set; }
        public UserDocumentState State { get; set; }
        public string FormatOutExt { get; set; }
    }
    
    /// <summary>The ids of the documents asked about.</summary>
    public partial class GetDocumentsInfoRequest {
        [System.Runtime.Serialization.DataMemberAttribute(Order=2)]
        public string[] doc_ids { get; set; }
    }
}
