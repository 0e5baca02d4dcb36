/*
 * Defines the object shape that XmlSerializer maps to and from an AphabData XML document, nested
 * as a root, then three sections, then Graph and Table elements. Every double value is written as
 * an XML attribute, and each has a paired bool ...Specified flag that XmlSerializer uses to decide
 * whether the attribute is written out and sets when it was read in. The Graph classes and the
 * Linear, Elderly and Young table classes all carry the same four attributes, EC, RV, BN and AV,
 * but are separate types, so a change to one shape must be repeated in each.
 */
using System;
using System.Xml.Serialization;
using AphabSchema;


namespace AphabSchema
{
    /// <summary>
    /// The empty namespace makes the root element, named after the class, unqualified, and
    /// IsNullable false keeps xsi:nil from being emitted for it.
    /// </summary>
    [System.Xml.Serialization.XmlRootAttribute(Namespace = "", IsNullable = false)]
    public class AphabData
    {
        /// <summary>
        /// Serialized as a child element holding plain text; a null value leaves the element out of
        /// the document.
        /// </summary>
        public String NormativeData;

        /// <summary>
        /// Each section field maps to a child element of the same name; a null section is absent
        /// from the XML, and an absent element deserializes to null, so readers must null-check all
        /// three.
        /// </summary>
        public AphabDataUnaided_HearingAid1 Unaided_HearingAid1;

        public AphabDataAided_HearingAid2 Aided_HearingAid2;

        public AphabDataBenefit_Difference Benefit_Difference;
    }

    public class AphabDataUnaided_HearingAid1
    {
        public AphabDataUnaided_HearingAid1Graph Graph;

        public AphabDataUnaided_HearingAid1Table Table;

        /// <summary>
        /// The double defaults to 0 and is only written when GBLSpecified is true; reading the
        /// attribute sets the flag, so 0 with the flag false means absent, while 0 with the flag
        /// true is a real zero.
        /// </summary>
        [XmlAttribute()]
        public double GBL;

        /// <summary>
        /// XmlIgnore keeps the flag itself out of the XML; a caller that assigns GBL must also set
        /// this to true or the value is dropped on serialization.
        /// </summary>
        [XmlIgnore()]
        public bool GBLSpecified;
    }

    /// <summary>
    /// Holds the four Graph attribute values of the unaided section under the same Specified rule
    /// as GBL; for example, setting EC = 42.5 without ECSpecified = true produces a Graph element
    /// with no EC attribute.
    /// </summary>
    public class AphabDataUnaided_HearingAid1Graph
    {
        [XmlAttribute()]
        public double EC;

        [XmlIgnore()]
        public bool ECSpecified;

        [XmlAttribute()]
        public double RV;

        [XmlIgnore()]
        public bool RVSpecified;

        [XmlAttribute()]
        public double BN;

        [XmlIgnore()]
        public bool BNSpecified;

        [XmlAttribute()]
        public double AV;

        [XmlIgnore()]
        public bool AVSpecified;
    }

    public class AphabDataBenefit_DifferenceGraph
    {
        [XmlAttribute()]
        public double EC;

        [XmlIgnore()]
        public bool ECSpecified;

        [XmlAttribute()]
        public double RV;

        [XmlIgnore()]
        public bool RVSpecified;

        [XmlAttribute()]
        public double BN;

        [XmlIgnore()]
        public bool BNSpecified;

        [XmlAttribute()]
        public double AV;

        [XmlIgnore()]
        public bool AVSpecified;
    }

    /// <summary>
    /// Unlike the other two sections, the benefit section has no Table element, only a Graph and
    /// GBL.
    /// </summary>
    public class AphabDataBenefit_Difference
    {
        public AphabDataBenefit_DifferenceGraph Graph;

        [XmlAttribute()]
        public double GBL;

        [XmlIgnore()]
        public bool GBLSpecified;
    }

    public class AphabDataAided_HearingAid2TableYoung
    {
        [XmlAttribute()]
        public double EC;

        [XmlIgnore()]
        public bool ECSpecified;

        [XmlAttribute()]
        public double RV;

        [XmlIgnore()]
        public bool RVSpecified;

        [XmlAttribute()]
        public double BN;

        [XmlIgnore()]
        public bool BNSpecified;

        [XmlAttribute()]
        public double AV;

        [XmlIgnore()]
        public bool AVSpecified;
    }

    public class AphabDataAided_HearingAid2TableElderly
    {
        [XmlAttribute()]
        public double EC;

        [XmlIgnore()]
        public bool ECSpecified;

        [XmlAttribute()]
        public double RV;

        [XmlIgnore()]
        public bool RVSpecified;

        [XmlAttribute()]
        public double BN;

        [XmlIgnore()]
        public bool BNSpecified;

        [XmlAttribute()]
        public double AV;

        [XmlIgnore()]
        public bool AVSpecified;
    }

    public class AphabDataAided_HearingAid2TableLinear
    {
        [XmlAttribute()]
        public double EC;

        [XmlIgnore()]
        public bool ECSpecified;

        [XmlAttribute()]
        public double RV;

        [XmlIgnore()]
        public bool RVSpecified;

        [XmlAttribute()]
        public double BN;

        [XmlIgnore()]
        public bool BNSpecified;

        [XmlAttribute()]
        public double AV;

        [XmlIgnore()]
        public bool AVSpecified;
    }

    /// <summary>
    /// The element names Linear, Elderly and Young come from the field names, and any of the three
    /// may be null and therefore absent.
    /// </summary>
    public class AphabDataAided_HearingAid2Table
    {
        public AphabDataAided_HearingAid2TableLinear Linear;

        public AphabDataAided_HearingAid2TableElderly Elderly;

        public AphabDataAided_HearingAid2TableYoung Young;
    }

    public class AphabDataAided_HearingAid2Graph
    {
        [XmlAttribute()]
        public double EC;

        [XmlIgnore()]
        public bool ECSpecified;

        [XmlAttribute()]
        public double RV;

        [XmlIgnore()]
        public bool RVSpecified;

        [XmlAttribute()]
        public double BN;

        [XmlIgnore()]
        public bool BNSpecified;

        [XmlAttribute()]
        public double AV;

        [XmlIgnore()]
        public bool AVSpecified;
    }

    /// <summary>
    /// Same layout as the unaided section, but with its own distinct Graph and Table types.
    /// </summary>
    public class AphabDataAided_HearingAid2
    {
        public AphabDataAided_HearingAid2Graph Graph;

        public AphabDataAided_HearingAid2Table Table;

        [XmlAttribute()]
        public double GBL;

        [XmlIgnore()]
        public bool GBLSpecified;
    }

    public class AphabDataUnaided_HearingAid1TableYoung
    {
        [XmlAttribute()]
        public double EC;

        [XmlIgnore()]
        public bool ECSpecified;

        [XmlAttribute()]
        public double RV;

        [XmlIgnore()]
        public bool RVSpecified;

        [XmlAttribute()]
        public double BN;

        [XmlIgnore()]
        public bool BNSpecified;

        [XmlAttribute()]
        public double AV;

        [XmlIgnore()]
        public bool AVSpecified;
    }

    public class AphabDataUnaided_HearingAid1TableElderly
    {
        [XmlAttribute()]
        public double EC;

        [XmlIgnore()]
        public bool ECSpecified;

        [XmlAttribute()]
        public double RV;

        [XmlIgnore()]
        public bool RVSpecified;

        [XmlAttribute()]
        public double BN;

        [XmlIgnore()]
        public bool BNSpecified;

        [XmlAttribute()]
        public double AV;

        [XmlIgnore()]
        public bool AVSpecified;
    }

    public class AphabDataUnaided_HearingAid1TableLinear
    {
        [XmlAttribute()]
        public double EC;

        [XmlIgnore()]
        public bool ECSpecified;

        [XmlAttribute()]
        public double RV;

        [XmlIgnore()]
        public bool RVSpecified;

        [XmlAttribute()]
        public double BN;

        [XmlIgnore()]
        public bool BNSpecified;

        [XmlAttribute()]
        public double AV;

        [XmlIgnore()]
        public bool AVSpecified;
    }

    /// <summary>
    /// Counterpart of the aided table for the unaided section; its three row types mirror the aided
    /// ones attribute for attribute.
    /// </summary>
    public class AphabDataUnaided_HearingAid1Table
    {
        public AphabDataUnaided_HearingAid1TableLinear Linear;

        public AphabDataUnaided_HearingAid1TableElderly Elderly;

        public AphabDataUnaided_HearingAid1TableYoung Young;
    }

}
