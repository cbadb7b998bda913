/*
 * Maps an authorized NF-e file onto plain public fields that XmlSerializer fills: the root
 * TNfeProc holds the note and its protocol, the note holds identification, parties, items, totals,
 * billing and extra information, and each item holds its product and tax groups. Every type takes
 * its namespace from Layout.Namespace, so the serializer matches only elements in that namespace.
 * Where the layout offers alternatives, one object field or array receives whichever group is
 * present, and callers tell the groups apart by runtime type or by a companion enum field. The
 * classes run no code; they only hold what the serializer reads.
 */
using System.Xml.Serialization;

// NF-e layout 4.00, package PL_010f_v1_04 (with the IBS/CBS groups of the tax reform), as classes
// that XmlSerializer reads an authorized NF-e file (nfeProc) into. No part holds them: written for
// the callers (Desserializador, Pre_DFe_NFe_Importador, Repositorio_DFe_Terceiros,
// Motor_Entrada_Documentos), with only the groups and fields they read; the serializer skips the
// other elements of the file. Values stay text as the layout writes them (decimals with a dot);
// codes that callers compare are enums, the others text.
namespace CALTARIX.NFe.Schemas.Std.PL_010f_v1_04
{
    internal static class Layout
    {
        /// <summary>
        /// Every XmlType and XmlRoot below points here, so all elements are matched against one
        /// namespace. A type given any other value would have its elements treated as unknown and
        /// skipped, which leaves its field null without any error.
        /// </summary>
        internal const string Namespace = "http://www.portalfiscal.inf.br/nfe";
    }

    /// <summary>
    /// XmlRoot makes Deserialize expect an nfeProc root in the layout namespace; a file with any
    /// other root makes it throw InvalidOperationException rather than return an empty object.
    /// </summary>
    [XmlType(Namespace = Layout.Namespace)]
    [XmlRoot("nfeProc", Namespace = Layout.Namespace, IsNullable = false)]
    public class TNfeProc
    {
        /// <summary>
        /// Element names default to the field names and are case-sensitive, so this field matches
        /// only an element named NFe, and protNFe only protNFe; a missing element leaves the field
        /// null.
        /// </summary>
        public TNFe NFe;
        public TProtNFe protNFe;
        /// <summary>
        /// Kept as text with no check, so a file of another layout version is still read as far as
        /// its elements match these fields.
        /// </summary>
        [XmlAttribute] public string versao;
    }

    [XmlType(Namespace = Layout.Namespace)]
    public class TNFe
    {
        public TNFeInfNFe infNFe;
    }

    [XmlType(Namespace = Layout.Namespace)]
    public class TNFeInfNFe
    {
        public TNFeInfNFeIde ide;
        public TNFeInfNFeEmit emit;
        public TNFeInfNFeDest dest;
        /// <summary>
        /// XmlElement on an array reads repeated det elements placed directly under infNFe, with no
        /// wrapper element, and keeps them in file order.
        /// </summary>
        [XmlElement("det")] public TNFeInfNFeDet[] det;
        public TNFeInfNFeTotal total;
        public TNFeInfNFeCobr cobr;
        public TNFeInfNFeInfAdic infAdic;
        [XmlAttribute] public string versao;
        /// <summary>
        /// Read as plain text; DataType only names the XSD type, and the value is not compared with
        /// chNFe in the protocol.
        /// </summary>
        [XmlAttribute(DataType = "ID")] public string Id;
    }

    [XmlType(Namespace = Layout.Namespace)]
    public class TNFeInfNFeIde
    {
        public string cUF;
        public string cNF;
        public string natOp;
        public string mod;
        public string serie;
        public string nNF;
        /// <summary>
        /// The date-time is kept as the file writes it, offset included, so reading never fails on
        /// its format; callers parse it when they need a value.
        /// </summary>
        public string dhEmi;
        public string dhSaiEnt;
        /// <summary>
        /// XmlEnum maps the exact text, "0" to Item0 and "1" to Item1, and any other text makes
        /// Deserialize throw. A missing element leaves the default Item0, which cannot be told
        /// apart from an explicit "0".
        /// </summary>
        public TNFeInfNFeIdeTpNF tpNF;
        public string idDest;
        public string cMunFG;
        public string tpImp;
        public string tpEmis;
        public string cDV;
        /// <summary>
        /// "1" becomes Item1 and "2" becomes Item2; other text throws. Because Item1 is the enum's
        /// zero value, a note without tpAmb reads as Item1.
        /// </summary>
        public TAmb tpAmb;
        public string finNFe;
        public string tpNFDebito;
        /// <summary>
        /// Follows XmlSerializer's Specified convention: the serializer sets it to true when
        /// tpNFDebito is read, so callers can test presence without a null check. XmlIgnore keeps
        /// the flag itself from being taken for an element.
        /// </summary>
        [XmlIgnore] public bool tpNFDebitoSpecified;
        public string tpNFCredito;
        /// <summary>
        /// Same convention as tpNFDebitoSpecified, applied to tpNFCredito.
        /// </summary>
        [XmlIgnore] public bool tpNFCreditoSpecified;
        public string indFinal;
        public string indPres;
        public string procEmi;
        public string verProc;
        public string dhCont;
        public string xJust;
    }

    [XmlType(Namespace = Layout.Namespace)]
    public enum TNFeInfNFeIdeTpNF
    {
        [XmlEnum("0")] Item0,
        [XmlEnum("1")] Item1,
    }

    [XmlType(Namespace = Layout.Namespace)]
    public enum TAmb
    {
        [XmlEnum("1")] Item1,
        [XmlEnum("2")] Item2,
    }

    [XmlType(Namespace = Layout.Namespace)]
    public class TNFeInfNFeEmit
    {
        /// <summary>
        /// Whichever of CNPJ or CPF appears goes into Item, and the serializer records its name in
        /// ItemElementName; for example, a CPF element gives Item as its digits and ItemElementName
        /// as CPF.
        /// </summary>
        [XmlElement("CNPJ", typeof(string))]
        [XmlElement("CPF", typeof(string))]
        [XmlChoiceIdentifier("ItemElementName")]
        public string Item;
        /// <summary>
        /// Filled by the serializer and never read as an element. When neither document element is
        /// present, Item stays null and this stays at CNPJ, the zero value, so callers must check
        /// Item before they trust it.
        /// </summary>
        [XmlIgnore] public ItemChoiceType2 ItemElementName;
        public string xNome;
        public string xFant;
        public TEnderEmi enderEmit;
        public string IE;
        public string IEST;
        public string IM;
        public string CNAE;
        public string CRT;
    }

    /// <summary>
    /// Used only to name the choice above, so it stays out of generated schemas. Its member names
    /// must match the element names exactly, because the XmlSerializer constructor throws when a
    /// choice element has no matching member.
    /// </summary>
    [XmlType(Namespace = Layout.Namespace, IncludeInSchema = false)]
    public enum ItemChoiceType2
    {
        CNPJ,
        CPF,
    }

    /// <summary>The issuer's address: always in Brazil (country 1058, "Brasil" when absent).</summary>
    [XmlType(Namespace = Layout.Namespace)]
    public class TEnderEmi
    {
        public string xLgr;
        public string nro;
        public string xCpl;
        public string xBairro;
        public string cMun;
        public string xMun;
        public string UF;
        public string CEP;
        /// <summary>
        /// The single member maps only the text "1058"; any other country code in the issuer
        /// address makes Deserialize throw.
        /// </summary>
        public TEnderEmiCPais cPais;
        /// <summary>
        /// Matching is exact and case-sensitive: only "Brasil" and "BRASIL" are accepted, and any
        /// other spelling throws.
        /// </summary>
        public TEnderEmiXPais xPais;
        public string fone;
    }

    [XmlType(Namespace = Layout.Namespace)]
    public enum TEnderEmiCPais
    {
        [XmlEnum("1058")] Item1058,
    }

    [XmlType(Namespace = Layout.Namespace)]
    public enum TEnderEmiXPais
    {
        Brasil,
        BRASIL,
    }

    [XmlType(Namespace = Layout.Namespace)]
    public class TNFeInfNFeDest
    {
        /// <summary>
        /// Three-way choice: CNPJ or CPF for a domestic buyer, idEstrangeiro for a foreign one.
        /// ItemElementName records which element was read.
        /// </summary>
        [XmlElement("CNPJ", typeof(string))]
        [XmlElement("CPF", typeof(string))]
        [XmlElement("idEstrangeiro", typeof(string))]
        [XmlChoiceIdentifier("ItemElementName")]
        public string Item;
        /// <summary>
        /// When the dest group has none of the three document elements, Item is null and this keeps
        /// its zero value CNPJ.
        /// </summary>
        [XmlIgnore] public ItemChoiceType3 ItemElementName;
        public string xNome;
        public TEndereco enderDest;
        public string IE;
        public string ISUF;
        public string IM;
        public string email;
    }

    [XmlType(Namespace = Layout.Namespace, IncludeInSchema = false)]
    public enum ItemChoiceType3
    {
        CNPJ,
        CPF,
        idEstrangeiro,
    }

    /// <summary>An address; the country code and name are optional (empty when absent).</summary>
    [XmlType(Namespace = Layout.Namespace)]
    public class TEndereco
    {
        public string xLgr;
        public string nro;
        public string xCpl;
        public string xBairro;
        public string cMun;
        public string xMun;
        public string UF;
        public string CEP;
        /// <summary>
        /// The initializer runs when the serializer constructs the object and is overwritten when
        /// the element is read, so the empty value survives only when cPais is missing.
        /// </summary>
        public string cPais = string.Empty;
        public string xPais = string.Empty;
        public string fone;
    }

    [XmlType(Namespace = Layout.Namespace)]
    public class TNFeInfNFeDet
    {
        public TNFeInfNFeDetProd prod;
        public TNFeInfNFeDetImposto imposto;
        public string infAdProd;
        /// <summary>
        /// Text as written; the det array follows file order and is not sorted by this number.
        /// </summary>
        [XmlAttribute] public string nItem;
    }

    [XmlType(Namespace = Layout.Namespace)]
    public class TNFeInfNFeDetProd
    {
        public string cProd;
        public string cEAN;
        public string xProd;
        public string NCM;
        /// <summary>
        /// Repeated NVE elements sit directly inside prod, with no wrapper, and come back in file
        /// order.
        /// </summary>
        [XmlElement("NVE")] public string[] NVE;
        public string CEST;
        public string EXTIPI;
        public string CFOP;
        public string uCom;
        /// <summary>
        /// Quantities and values stay as text with a dot decimal separator, so parsing them under a
        /// culture that uses a comma would misread or reject them.
        /// </summary>
        public string qCom;
        public string vUnCom;
        public string vProd;
        public string cEANTrib;
        public string uTrib;
        public string qTrib;
        public string vUnTrib;
        public string vFrete;
        public string vSeg;
        public string vDesc;
        public string vOutro;
        public string indTot;
        public string xPed;
        public string nItemPed;
        public string nFCI;
    }

    [XmlType(Namespace = Layout.Namespace)]
    public class TNFeInfNFeDetImposto
    {
        /// <summary>The item's ICMS and IPI groups (II and ISSQN are not read).</summary>
        [XmlElement("ICMS", typeof(TNFeInfNFeDetImpostoICMS))]
        [XmlElement("IPI", typeof(TIpi))]
        public object[] Items;
        /// <summary>
        /// Holds exactly one of the four PIS variants in Item, and callers branch on its runtime
        /// type; the field is null when the item has no PIS element.
        /// </summary>
        public TNFeInfNFeDetImpostoPIS PIS;
        public TNFeInfNFeDetImpostoCOFINS COFINS;
        /// <summary>
        /// The element named IBSCBS maps onto TTribNFe and stays null on notes without the tax
        /// reform group.
        /// </summary>
        public TTribNFe IBSCBS;
    }

    // ICMS: one group per CST / CSOSN. Codes the layout leaves optional are empty when absent.

    [XmlType(Namespace = Layout.Namespace)]
    public class TNFeInfNFeDetImpostoICMS
    {
        /// <summary>
        /// Exactly one ICMS child is expected. Its element name picks the class, so an ICMS00
        /// element comes back as a TNFeInfNFeDetImpostoICMSICMS00 instance. A child not listed here
        /// is skipped as unknown, and Item stays null.
        /// </summary>
        [XmlElement("ICMS00", typeof(TNFeInfNFeDetImpostoICMSICMS00))]
        [XmlElement("ICMS10", typeof(TNFeInfNFeDetImpostoICMSICMS10))]
        [XmlElement("ICMS20", typeof(TNFeInfNFeDetImpostoICMSICMS20))]
        [XmlElement("ICMS30", typeof(TNFeInfNFeDetImpostoICMSICMS30))]
        [XmlElement("ICMS40", typeof(TNFeInfNFeDetImpostoICMSICMS40))]
        [XmlElement("ICMS51", typeof(TNFeInfNFeDetImpostoICMSICMS51))]
        [XmlElement("ICMS60", typeof(TNFeInfNFeDetImpostoICMSICMS60))]
        [XmlElement("ICMS70", typeof(TNFeInfNFeDetImpostoICMSICMS70))]
        [XmlElement("ICMS90", typeof(TNFeInfNFeDetImpostoICMSICMS90))]
        [XmlElement("ICMSPart", typeof(TNFeInfNFeDetImpostoICMSICMSPart))]
        [XmlElement("ICMSSN101", typeof(TNFeInfNFeDetImpostoICMSICMSSN101))]
        [XmlElement("ICMSSN102", typeof(TNFeInfNFeDetImpostoICMSICMSSN102))]
        [XmlElement("ICMSSN201", typeof(TNFeInfNFeDetImpostoICMSICMSSN201))]
        [XmlElement("ICMSSN202", typeof(TNFeInfNFeDetImpostoICMSICMSSN202))]
        [XmlElement("ICMSSN500", typeof(TNFeInfNFeDetImpostoICMSICMSSN500))]
        [XmlElement("ICMSSN900", typeof(TNFeInfNFeDetImpostoICMSICMSSN900))]
        [XmlElement("ICMSST", typeof(TNFeInfNFeDetImpostoICMSICMSST))]
        public object Item;
    }

    [XmlType(Namespace = Layout.Namespace)]
    public class TNFeInfNFeDetImpostoICMSICMS00
    {
        public string orig;
        public string CST;
        public string modBC;
        public string vBC;
        public string pICMS;
        public string vICMS;
    }

    [XmlType(Namespace = Layout.Namespace)]
    public class TNFeInfNFeDetImpostoICMSICMS10
    {
        public string orig;
        public string CST;
        public string modBC;
        public string vBC;
        public string pICMS;
        public string vICMS;
        public string modBCST;
        public string pMVAST;
        public string pRedBCST;
        public string vBCST;
        public string pICMSST;
        public string vICMSST;
    }

    [XmlType(Namespace = Layout.Namespace)]
    public class TNFeInfNFeDetImpostoICMSICMS20
    {
        public string orig;
        public string CST;
        public string modBC;
        public string pRedBC;
        public string vBC;
        public string pICMS;
        public string vICMS;
        public string vICMSDeson;
        public string motDesICMS = string.Empty;
    }

    [XmlType(Namespace = Layout.Namespace)]
    public class TNFeInfNFeDetImpostoICMSICMS30
    {
        public string orig;
        public string CST;
        public string modBCST;
        public string pMVAST;
        public string pRedBCST;
        public string vBCST;
        public string pICMSST;
        public string vICMSST;
        public string vICMSDeson;
        public string motDesICMS = string.Empty;
    }

    [XmlType(Namespace = Layout.Namespace)]
    public class TNFeInfNFeDetImpostoICMSICMS40
    {
        public string orig;
        public string CST;
        /// <summary>
        /// This field has no initializer, so it is null when absent, while motDesICMS beside it is
        /// empty; callers must allow for both forms.
        /// </summary>
        public string vICMSDeson;
        public string motDesICMS = string.Empty;
    }

    [XmlType(Namespace = Layout.Namespace)]
    public class TNFeInfNFeDetImpostoICMSICMS51
    {
        public string orig;
        public string CST;
        public string modBC = string.Empty;
        public string pRedBC;
        public string vBC;
        public string pICMS;
        /// <summary>
        /// Each of the deferral amounts is read as its own text; no value here is derived from the
        /// others.
        /// </summary>
        public string vICMSOp;
        public string pDif;
        public string vICMSDif;
        public string vICMS;
    }

    [XmlType(Namespace = Layout.Namespace)]
    public class TNFeInfNFeDetImpostoICMSICMS60
    {
        public string orig;
        public string CST;
        /// <summary>
        /// Values withheld earlier by substitution; there is no rate or base of the current
        /// operation in this group.
        /// </summary>
        public string vBCSTRet;
        public string vICMSSTRet;
    }

    [XmlType(Namespace = Layout.Namespace)]
    public class TNFeInfNFeDetImpostoICMSICMS70
    {
        public string orig;
        public string CST;
        public string modBC;
        public string pRedBC;
        public string vBC;
        public string pICMS;
        public string vICMS;
        public string modBCST;
        public string pMVAST;
        public string pRedBCST;
        public string vBCST;
        public string pICMSST;
        public string vICMSST;
        public string vICMSDeson;
        public string motDesICMS = string.Empty;
    }

    [XmlType(Namespace = Layout.Namespace)]
    public class TNFeInfNFeDetImpostoICMSICMS90
    {
        public string orig;
        public string CST;
        public string modBC = string.Empty;
        public string vBC;
        public string pRedBC;
        public string pICMS;
        public string vICMS;
        public string modBCST = string.Empty;
        public string pMVAST;
        public string pRedBCST;
        public string vBCST;
        public string pICMSST;
        public string vICMSST;
        public string vICMSDeson;
        public string motDesICMS = string.Empty;
    }

    /// <summary>
    /// Shares its element names with ICMS90, so only the runtime type of Item tells the two groups
    /// apart.
    /// </summary>
    [XmlType(Namespace = Layout.Namespace)]
    public class TNFeInfNFeDetImpostoICMSICMSPart
    {
        public string orig;
        public string CST;
        public string modBC;
        public string vBC;
        public string pRedBC;
        public string pICMS;
        public string vICMS;
        public string modBCST;
        public string pMVAST;
        public string pRedBCST;
        public string vBCST;
        public string pICMSST;
        public string vICMSST;
    }

    [XmlType(Namespace = Layout.Namespace)]
    public class TNFeInfNFeDetImpostoICMSICMSSN101
    {
        public string orig;
        /// <summary>
        /// The Simples Nacional groups name their code CSOSN, not CST, so code that reads a CST has
        /// to branch on the runtime type first.
        /// </summary>
        public string CSOSN;
        public string pCredSN;
        public string vCredICMSSN;
    }

    [XmlType(Namespace = Layout.Namespace)]
    public class TNFeInfNFeDetImpostoICMSICMSSN102
    {
        public string orig;
        public string CSOSN;
    }

    [XmlType(Namespace = Layout.Namespace)]
    public class TNFeInfNFeDetImpostoICMSICMSSN201
    {
        public string orig;
        public string CSOSN;
        public string modBCST;
        public string pMVAST;
        public string pRedBCST;
        public string vBCST;
        public string pICMSST;
        public string vICMSST;
        public string pCredSN;
        public string vCredICMSSN;
    }

    [XmlType(Namespace = Layout.Namespace)]
    public class TNFeInfNFeDetImpostoICMSICMSSN202
    {
        public string orig;
        public string CSOSN;
        public string modBCST;
        public string pMVAST;
        public string pRedBCST;
        public string vBCST;
        public string pICMSST;
        public string vICMSST;
    }

    [XmlType(Namespace = Layout.Namespace)]
    public class TNFeInfNFeDetImpostoICMSICMSSN500
    {
        public string orig;
        public string CSOSN;
        public string vBCSTRet;
        public string vICMSSTRet;
    }

    [XmlType(Namespace = Layout.Namespace)]
    public class TNFeInfNFeDetImpostoICMSICMSSN900
    {
        public string orig;
        public string CSOSN;
        /// <summary>
        /// The initializers keep the optional base modes empty rather than null when the file omits
        /// them.
        /// </summary>
        public string modBC = string.Empty;
        public string vBC;
        public string pRedBC;
        public string pICMS;
        public string vICMS;
        public string modBCST = string.Empty;
        public string pMVAST;
        public string pRedBCST;
        public string vBCST;
        public string pICMSST;
        public string vICMSST;
        public string pCredSN;
        public string vCredICMSSN;
    }

    [XmlType(Namespace = Layout.Namespace)]
    public class TNFeInfNFeDetImpostoICMSICMSST
    {
        /// <summary>
        /// Carries a CST even though it sits among the withheld-value groups, which the CSOSN
        /// groups do not.
        /// </summary>
        public string orig;
        public string CST;
        public string vBCSTRet;
        public string vICMSSTRet;
    }

    // IPI

    [XmlType(Namespace = Layout.Namespace)]
    public class TIpi
    {
        public string CNPJProd;
        public string cSelo;
        public string qSelo;
        public string cEnq;
        /// <summary>
        /// Holds either the non-taxed group or the taxed group, and callers tell them apart by
        /// runtime type.
        /// </summary>
        [XmlElement("IPINT", typeof(TIpiIPINT))]
        [XmlElement("IPITrib", typeof(TIpiIPITrib))]
        public object Item;
    }

    [XmlType(Namespace = Layout.Namespace)]
    public class TIpiIPINT
    {
        public string CST;
    }

    [XmlType(Namespace = Layout.Namespace)]
    public class TIpiIPITrib
    {
        public string CST;
        /// <summary>Rate and base, or quantity and unit value: ItemsElementName[i] names Items[i].</summary>
        [XmlElement("pIPI", typeof(string))]
        [XmlElement("qUnid", typeof(string))]
        [XmlElement("vBC", typeof(string))]
        [XmlElement("vUnid", typeof(string))]
        [XmlChoiceIdentifier("ItemsElementName")]
        public string[] Items = new string[0];
        /// <summary>
        /// Parallel to Items. For example, the elements vBC 100.00 and pIPI 10.00 give Items
        /// ["100.00", "10.00"] and ItemsElementName [vBC, pIPI], while a quantity-based note gives
        /// qUnid and vUnid instead. Look values up by name, because the position of a field depends
        /// on which pair is present.
        /// </summary>
        [XmlElement("ItemsElementName")]
        [XmlIgnore]
        public ItemsChoiceType[] ItemsElementName = new ItemsChoiceType[0];
        /// <summary>
        /// Read as written; nothing here computes it from the Items pair.
        /// </summary>
        public string vIPI;
    }

    /// <summary>
    /// Member names must equal the element names in TIpiIPITrib, because the serializer maps each
    /// element to the member of the same name.
    /// </summary>
    [XmlType(Namespace = Layout.Namespace, IncludeInSchema = false)]
    public enum ItemsChoiceType
    {
        pIPI,
        qUnid,
        vBC,
        vUnid,
    }

    // PIS

    [XmlType(Namespace = Layout.Namespace)]
    public class TNFeInfNFeDetImpostoPIS
    {
        /// <summary>
        /// Same pattern as ICMS: one variant in Item, chosen by element name and told apart by
        /// type.
        /// </summary>
        [XmlElement("PISAliq", typeof(TNFeInfNFeDetImpostoPISPISAliq))]
        [XmlElement("PISNT", typeof(TNFeInfNFeDetImpostoPISPISNT))]
        [XmlElement("PISOutr", typeof(TNFeInfNFeDetImpostoPISPISOutr))]
        [XmlElement("PISQtde", typeof(TNFeInfNFeDetImpostoPISPISQtde))]
        public object Item;
    }

    [XmlType(Namespace = Layout.Namespace)]
    public class TNFeInfNFeDetImpostoPISPISAliq
    {
        public string CST;
        public string vBC;
        public string pPIS;
        public string vPIS;
    }

    [XmlType(Namespace = Layout.Namespace)]
    public class TNFeInfNFeDetImpostoPISPISNT
    {
        public string CST;
    }

    [XmlType(Namespace = Layout.Namespace)]
    public class TNFeInfNFeDetImpostoPISPISOutr
    {
        public string CST;
        /// <summary>
        /// Works like the IPI pair: a file with qBCProd 10.0000 and vAliqProd 0.5000 gives Items
        /// ["10.0000", "0.5000"] with names [qBCProd, vAliqProd], and a rate-based file gives vBC
        /// and pPIS instead.
        /// </summary>
        [XmlElement("pPIS", typeof(string))]
        [XmlElement("qBCProd", typeof(string))]
        [XmlElement("vAliqProd", typeof(string))]
        [XmlElement("vBC", typeof(string))]
        [XmlChoiceIdentifier("ItemsElementName")]
        public string[] Items = new string[0];
        /// <summary>
        /// Each choice group has its own enum, since the set of element names differs from IPI to
        /// PIS to COFINS.
        /// </summary>
        [XmlElement("ItemsElementName")]
        [XmlIgnore]
        public ItemsChoiceType1[] ItemsElementName = new ItemsChoiceType1[0];
        public string vPIS;
    }

    [XmlType(Namespace = Layout.Namespace, IncludeInSchema = false)]
    public enum ItemsChoiceType1
    {
        pPIS,
        qBCProd,
        vAliqProd,
        vBC,
    }

    [XmlType(Namespace = Layout.Namespace)]
    public class TNFeInfNFeDetImpostoPISPISQtde
    {
        /// <summary>
        /// In the quantity variant the base and rate are separate named fields, so no choice array
        /// is needed here.
        /// </summary>
        public string CST;
        public string qBCProd;
        public string vAliqProd;
        public string vPIS;
    }

    // COFINS

    [XmlType(Namespace = Layout.Namespace)]
    public class TNFeInfNFeDetImpostoCOFINS
    {
        /// <summary>
        /// Mirrors the PIS group, with COFINS element names.
        /// </summary>
        [XmlElement("COFINSAliq", typeof(TNFeInfNFeDetImpostoCOFINSCOFINSAliq))]
        [XmlElement("COFINSNT", typeof(TNFeInfNFeDetImpostoCOFINSCOFINSNT))]
        [XmlElement("COFINSOutr", typeof(TNFeInfNFeDetImpostoCOFINSCOFINSOutr))]
        [XmlElement("COFINSQtde", typeof(TNFeInfNFeDetImpostoCOFINSCOFINSQtde))]
        public object Item;
    }

    [XmlType(Namespace = Layout.Namespace)]
    public class TNFeInfNFeDetImpostoCOFINSCOFINSAliq
    {
        public string CST;
        public string vBC;
        public string pCOFINS;
        public string vCOFINS;
    }

    [XmlType(Namespace = Layout.Namespace)]
    public class TNFeInfNFeDetImpostoCOFINSCOFINSNT
    {
        public string CST;
    }

    [XmlType(Namespace = Layout.Namespace)]
    public class TNFeInfNFeDetImpostoCOFINSCOFINSOutr
    {
        public string CST;
        /// <summary>
        /// Same parallel-array reading as in PISOutr, with pCOFINS in place of pPIS.
        /// </summary>
        [XmlElement("pCOFINS", typeof(string))]
        [XmlElement("qBCProd", typeof(string))]
        [XmlElement("vAliqProd", typeof(string))]
        [XmlElement("vBC", typeof(string))]
        [XmlChoiceIdentifier("ItemsElementName")]
        public string[] Items = new string[0];
        [XmlElement("ItemsElementName")]
        [XmlIgnore]
        public ItemsChoiceType3[] ItemsElementName = new ItemsChoiceType3[0];
        public string vCOFINS;
    }

    /// <summary>
    /// Distinct from ItemChoiceType3, the buyer's document choice; the two names differ only by the
    /// letter s.
    /// </summary>
    [XmlType(Namespace = Layout.Namespace, IncludeInSchema = false)]
    public enum ItemsChoiceType3
    {
        pCOFINS,
        qBCProd,
        vAliqProd,
        vBC,
    }

    [XmlType(Namespace = Layout.Namespace)]
    public class TNFeInfNFeDetImpostoCOFINSCOFINSQtde
    {
        public string CST;
        public string qBCProd;
        public string vAliqProd;
        public string vCOFINS;
    }

    // IBS / CBS (tax reform)

    [XmlType(Namespace = Layout.Namespace)]
    public class TTribNFe
    {
        public string CST;
        public string cClassTrib;
        /// <summary>
        /// One of four groups. gIBSCBS comes back as TCIBS_NFe with its rates and values, and the
        /// other three map to empty classes, so only their presence reaches callers.
        /// </summary>
        [XmlElement("gIBSCBS", typeof(TCIBS_NFe))]
        [XmlElement("gIBSCBSMono", typeof(TMonofasia))]
        [XmlElement("gTransfCred", typeof(TTransfCred))]
        [XmlElement("gAjusteCompet", typeof(TAjusteCompet))]
        public object Item;
    }

    [XmlType(Namespace = Layout.Namespace)]
    public class TCIBS_NFe
    {
        /// <summary>
        /// The base is read once per group; the UF, municipal and CBS subgroups carry only their
        /// own rates and values.
        /// </summary>
        public string vBC;
        public TCIBS_NFeGIBSUF gIBSUF;
        public TCIBS_NFeGIBSMun gIBSMun;
        public string vIBS;
        public TCIBS_NFeGCBS gCBS;
    }

    [XmlType(Namespace = Layout.Namespace)]
    public class TCIBS_NFeGIBSUF
    {
        public string pIBSUF;
        /// <summary>
        /// gDif and gRed are null when the subgroup omits them; the same holds in the municipal and
        /// CBS subgroups.
        /// </summary>
        public TDif gDif;
        public TRed gRed;
        public string vIBSUF;
    }

    [XmlType(Namespace = Layout.Namespace)]
    public class TCIBS_NFeGIBSMun
    {
        public string pIBSMun;
        public TDif gDif;
        public TRed gRed;
        public string vIBSMun;
    }

    [XmlType(Namespace = Layout.Namespace)]
    public class TCIBS_NFeGCBS
    {
        public string pCBS;
        public TDif gDif;
        public TRed gRed;
        public string vCBS;
    }

    [XmlType(Namespace = Layout.Namespace)]
    public class TDif
    {
        /// <summary>
        /// Both values are text as written; no deferred value is derived from the rate.
        /// </summary>
        public string pDif;
        public string vDif;
    }

    [XmlType(Namespace = Layout.Namespace)]
    public class TRed
    {
        public string pRedAliq;
        public string pAliqEfet;
    }

    /// <summary>Single-phase IBS/CBS group (only its presence is read).</summary>
    [XmlType(Namespace = Layout.Namespace)]
    public class TMonofasia
    {
    }

    /// <summary>Credit transfer group (only its presence is read).</summary>
    [XmlType(Namespace = Layout.Namespace)]
    public class TTransfCred
    {
    }

    /// <summary>Competence adjustment group (only its presence is read).</summary>
    [XmlType(Namespace = Layout.Namespace)]
    public class TAjusteCompet
    {
    }

    // Totals, billing, additional information

    [XmlType(Namespace = Layout.Namespace)]
    public class TNFeInfNFeTotal
    {
        /// <summary>
        /// The element named IBSCBSTot maps onto TIBSCBSMonoTot; it is null on notes without reform
        /// totals, as is vNFTot.
        /// </summary>
        public TNFeInfNFeTotalICMSTot ICMSTot;
        public TIBSCBSMonoTot IBSCBSTot;
        public string vNFTot;
    }

    [XmlType(Namespace = Layout.Namespace)]
    public class TNFeInfNFeTotalICMSTot
    {
        public string vBC;
        public string vICMS;
        public string vICMSDeson;
        public string vFCP;
        public string vBCST;
        public string vST;
        public string vFCPST;
        public string vFCPSTRet;
        public string vProd;
        public string vFrete;
        public string vSeg;
        public string vDesc;
        public string vII;
        public string vIPI;
        public string vIPIDevol;
        public string vPIS;
        public string vCOFINS;
        public string vOutro;
        public string vNF;
    }

    [XmlType(Namespace = Layout.Namespace)]
    public class TIBSCBSMonoTot
    {
        /// <summary>
        /// Only the summed base and the per-sphere values are read here; the rates stay in the
        /// items.
        /// </summary>
        public string vBCIBSCBS;
        public TIBSCBSMonoTotGIBS gIBS;
        public TIBSCBSMonoTotGCBS gCBS;
    }

    [XmlType(Namespace = Layout.Namespace)]
    public class TIBSCBSMonoTotGIBS
    {
        public TIBSCBSMonoTotGIBSGIBSUF gIBSUF;
        public TIBSCBSMonoTotGIBSGIBSMun gIBSMun;
        public string vIBS;
    }

    [XmlType(Namespace = Layout.Namespace)]
    public class TIBSCBSMonoTotGIBSGIBSUF
    {
        public string vIBSUF;
    }

    [XmlType(Namespace = Layout.Namespace)]
    public class TIBSCBSMonoTotGIBSGIBSMun
    {
        public string vIBSMun;
    }

    [XmlType(Namespace = Layout.Namespace)]
    public class TIBSCBSMonoTotGCBS
    {
        public string vCBS;
    }

    [XmlType(Namespace = Layout.Namespace)]
    public class TNFeInfNFeCobr
    {
        /// <summary>
        /// Repeated dup elements sit directly under cobr, and the cobr field itself is null when
        /// the note has no billing group.
        /// </summary>
        [XmlElement("dup")] public TNFeInfNFeCobrDup[] dup;
    }

    [XmlType(Namespace = Layout.Namespace)]
    public class TNFeInfNFeCobrDup
    {
        public string nDup;
        /// <summary>
        /// The due date stays as text; it is not parsed or validated here.
        /// </summary>
        public string dVenc;
        public string vDup;
    }

    [XmlType(Namespace = Layout.Namespace)]
    public class TNFeInfNFeInfAdic
    {
        public string infAdFisco;
        public string infCpl;
    }

    // Authorization protocol

    [XmlType(Namespace = Layout.Namespace)]
    [XmlRoot("protNFe", Namespace = Layout.Namespace, IsNullable = false)]
    public class TProtNFe
    {
        /// <summary>
        /// The XmlRoot on this class also lets a protNFe document be deserialized alone; inside
        /// nfeProc it is matched by the field name protNFe.
        /// </summary>
        public TProtNFeInfProt infProt;
        [XmlAttribute] public string versao;
    }

    [XmlType(Namespace = Layout.Namespace)]
    public class TProtNFeInfProt
    {
        /// <summary>
        /// Uses the same enum and mapping as ide.tpAmb, so the two can be compared directly, with
        /// the same default of Item1 when absent.
        /// </summary>
        public TAmb tpAmb;
        public string verAplic;
        public string chNFe;
        public string dhRecbto;
        public string nProt;
        /// <summary>
        /// With base64Binary the serializer decodes the element text into bytes, so this holds the
        /// decoded digest, and text that is not valid base64 makes Deserialize throw.
        /// </summary>
        [XmlElement(DataType = "base64Binary")] public byte[] digVal;
        /// <summary>
        /// The status code stays text, so callers compare it as a string.
        /// </summary>
        public string cStat;
        public string xMotivo;
        [XmlAttribute(DataType = "ID")] public string Id;
    }
}
