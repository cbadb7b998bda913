/*
 * Turns one CALTARIX_Barcode_Setup row into a Barcode_Setup object that holds DevExpress barcode
 * options: symbology, orientation, size, quiet zone, text display and per-symbology settings.
 * Carregar_Setup fetches the row by cbrst_id through the given connection and copies the common
 * columns. It then reads only the columns for the symbology named in cbrst_Symbology, so the other
 * symbologies' properties keep their initializer defaults. Each option column except the symbology
 * is mapped to an enum by exact, case-sensitive string comparison, and text it does not recognize
 * gives a default value instead of failing. The list fields hold option texts in index order.
 */
using System;
using System.Collections.Generic;
using System.Data;
using CALTARIX;
using DevExpress.XtraPrinting.BarCode;

namespace BriveVan.Componentes.CALTARIXBarcode
{
    /// <summary>
    /// Barcode settings read from one CALTARIX_Barcode_Setup row; the defaults below apply to any
    /// value the row does not set.
    /// </summary>
    public class Barcode_Setup
    {
        /// <summary>
        /// Kept as text, not as an enum. Carregar_Setup compares it with "Code128", "QRCode" and
        /// "MicroQRCode" to choose which symbology-specific columns to read, and any other value
        /// reads none of them.
        /// </summary>
        public string BarCodeSymbology { get; set; } = "Code128";
        /// <summary>
        /// Carregar_Setup always replaces this default with its sConteudo argument, so a setup
        /// loaded without content has an empty Text.
        /// </summary>
        public string Text { get; set; } = "1234567890";
        /// <summary>
        /// Stays Normal after loading when cbrst_BarCodeOrientation matches none of the four
        /// recognized texts.
        /// </summary>
        public BarCodeOrientation Orientation { get; set; } = BarCodeOrientation.Normal;
        /// <summary>
        /// The Code128, QRCode and MicroQRCode groups below are filled only when BarCodeSymbology
        /// names that symbology; the unused groups keep these initializer values after loading.
        /// </summary>
        public Code128Charset Code128_CharacterSet { get; set; } = Code128Charset.CharsetAuto;
        public QRCodeCompactionMode QRCode_CompactionMode { get; set; } = QRCodeCompactionMode.AlphaNumeric;
        public QRCodeErrorCorrectionLevel QRCode_ErrorCorrectionLevel { get; set; } = QRCodeErrorCorrectionLevel.L;
        public QRCodeVersion QRCode_Version { get; set; } = QRCodeVersion.AutoVersion;
        public MicroQRCodeCompactionMode MicroQRCode_CompactionMode { get; set; } = MicroQRCodeCompactionMode.AlphaNumeric;
        public MicroQRCodeErrorCorrectionLevel MicroQRCode_ErrorCorrectionLevel { get; set; } = MicroQRCodeErrorCorrectionLevel.Auto;
        public MicroQRCodeVersion MicroQRCode_Version { get; set; } = MicroQRCodeVersion.AutoVersion;
        /// <summary>
        /// Set from the QR or Micro QR quiet-zone column when one of those symbologies is chosen; a
        /// Code128 setup keeps true.
        /// </summary>
        public bool IncludeQuietZone { get; set; } = true;
        public bool ShowText { get; set; } = true;
        /// <summary>
        /// Width and Height come from cbrst_Width and cbrst_Height through Convert.ToInt32, so 500
        /// applies only to objects built without Carregar_Setup.
        /// </summary>
        public int Width { get; set; } = 500;
        public int Height { get; set; } = 500;
        /// <summary>
        /// Read from cbrst_Cortar_Bordas_Brancas for every loaded setup, whatever the symbology.
        /// </summary>
        public bool Cortar_Bordas_Brancas { get; set; } = true;
        /// <summary>
        /// Orientation texts in index order. Each entry is the exact text the orientation
        /// comparison in Carregar_Setup accepts, so "RotateRigh" is the text that yields
        /// BarCodeOrientation.RotateRight.
        /// </summary>
        public List<string> listOrientation = new List<string> {
            "Normal",   //0
            "UpsideDown",//1
            "RotateLeft",//2
            "RotateRigh"//3
        };
        /// <summary>
        /// Symbology names spelled exactly as Carregar_Setup tests BarCodeSymbology against them.
        /// </summary>
        public List<string> listBarCodeSymbology = new List<string> {
            "Code128",//0
            "QRCode",//1
            "MicroQRCode"//2
        };
        /// <summary>
        /// These texts match the cbrst_Symbology_Code128Charset values that Carregar_Setup maps to
        /// Code128Charset members.
        /// </summary>
        public List<string> listCode128_CharacterSet = new List<string> {
            "CharsetA",//0
            "CharsetB",//1
            "CharsetC",//2
            "CharsetAuto"//3
        };
        public List<string> listQRCode_CompactionMode = new List<string> {
            "AlphaNumeric", //0
            "Numeric",      //1
            "Byte",      //2
        };
        /// <summary>
        /// The index order is L, M, H, Q, so index 2 is H and index 3 is Q.
        /// </summary>
        public List<string> listQRCode_ErrorCorrectionLevel = new List<string> {
            "L", //0
            "M",      //1
            "H",      //2
            "Q",      //3
        };
        /// <summary>
        /// Index 0 is AutoVersion and index n from 1 to 40 holds "Version" followed by n, so the
        /// index equals the QR version number; index 7 is "Version7".
        /// </summary>
        public List<string> listQRCode_Version = new List<string> {
            "AutoVersion",//0
            "Version1",//1
            "Version2",//2
            "Version3",//3
            "Version4",//4
            "Version5",//5
            "Version6",//6
            "Version7",//7
            "Version8",//8
            "Version9",//9
            "Version10",//10
            "Version11",//11
            "Version12",//12
            "Version13",//13
            "Version14",//14
            "Version15",//15
            "Version16",//16
            "Version17",//17
            "Version18",//18
            "Version19",//19
            "Version20",//20
            "Version21",//21
            "Version22",//22
            "Version23",//23
            "Version24",//24
            "Version25",//25
            "Version26",//26
            "Version27",//27
            "Version28",//28
            "Version29",//29
            "Version30",//30
            "Version31",//31
            "Version32",//32
            "Version33",//33
            "Version34",//34
            "Version35",//35
            "Version36",//36
            "Version37",//37
            "Version38",//38
            "Version39",//39
            "Version40",//40
        };
        /// <summary>
        /// Index 0 is AutoVersion; indexes 1 to 4 are the Micro QR versions M1 to M4, the same
        /// texts the loader compares.
        /// </summary>
        public List<string> listMicroQRCode_Version = new List<string> {
            "AutoVersion",//0
            "VersionM1",//1
            "VersionM2",//2
            "VersionM3",//3
            "VersionM4"//4
        };
        public List<string> listMicroQRCode_ErrorCorrectionLevel = new List<string> {
            "Auto", //0
            "D",    //1
            "L",    //2
            "M",    //3
            "Q",    //4
        };
        public List<string> listMicroQRCode_CompactionMode = new List<string> {
            "AlphaNumeric", //0
            "Numeric",      //1
            "Byte",      //2
        };
        /// <summary>
        /// Carregar_Setup does not set it, so it stays empty unless a caller assigns it.
        /// </summary>
        public string Tag { get; set; } = string.Empty;

        /// <summary>
        /// Retorna as configurações do Barcode.
        /// Para carregar apenas as configurações informe uma String vazia.
        /// </summary>
        public static Barcode_Setup Carregar_Setup(CALTARIX.ConexaoSqlClient objConexao, int cbrst_id, string sConteudo = "")
        {
            // The id is an int formatted straight into the SQL text, so it adds only digits and an
            // optional minus sign.
            string sSQL = string.Format("SELECT * FROM CALTARIX_Barcode_Setup WHERE cbrst_id = {0}", cbrst_id);
            DataSet ds = objConexao.Carregar_DataSet(sSQL);
            // Only the first row is used. If no row has this cbrst_id, Rows[0] throws
            // IndexOutOfRangeException, which this method does not catch.
            DataRow row = ds.Tables[0].Rows[0];

            // Starts from the initializer defaults, so every property not assigned below keeps its
            // default value.
            Barcode_Setup o = new Barcode_Setup();
            // ToString on a DBNull column gives an empty string, which matches none of the
            // symbology branches below.
            o.BarCodeSymbology = row["cbrst_Symbology"].ToString();
            o.Text = sConteudo;
            // Convert.ToBoolean and Convert.ToInt32 throw InvalidCastException on DBNull, so these
            // columns must hold values.
            o.ShowText = Convert.ToBoolean(row["cbrst_ShowText"]);
            o.Width = Convert.ToInt32(row["cbrst_Width"]);
            o.Height = Convert.ToInt32(row["cbrst_Height"]);
            o.Cortar_Bordas_Brancas = Convert.ToBoolean(row["cbrst_Cortar_Bordas_Brancas"]);
            string sOrientation = row["cbrst_BarCodeOrientation"].ToString();
            // The matches are exact and case-sensitive. There is no else branch, so unmatched or
            // null text leaves Orientation at Normal.
            if (sOrientation == "Normal")
                o.Orientation = BarCodeOrientation.Normal;
            else if (sOrientation == "UpsideDown")
                o.Orientation = BarCodeOrientation.UpsideDown;
            else if (sOrientation == "RotateLeft")
                o.Orientation = BarCodeOrientation.RotateLeft;
            else if (sOrientation == "RotateRigh")
                o.Orientation = BarCodeOrientation.RotateRight;

            // Only the chosen symbology's columns are read. For example, a "QRCode" row ignores
            // its Code128 and Micro QR columns, and those properties keep their defaults.
            if (o.BarCodeSymbology == "Code128")
            {
                // Text that is unmatched or empty falls through to CharsetAuto, the same result as
                // the explicit CharsetAuto case.
                string qRCode_CompactionMode = row["cbrst_Symbology_Code128Charset"].ToString();
                if (qRCode_CompactionMode == "CharsetAuto")
                    o.Code128_CharacterSet = Code128Charset.CharsetAuto;
                else if (qRCode_CompactionMode == "CharsetA")
                    o.Code128_CharacterSet = Code128Charset.CharsetA;
                else if (qRCode_CompactionMode == "CharsetB")
                    o.Code128_CharacterSet = Code128Charset.CharsetB;
                else if (qRCode_CompactionMode == "CharsetC")
                    o.Code128_CharacterSet = Code128Charset.CharsetC;
                else
                    o.Code128_CharacterSet = Code128Charset.CharsetAuto;
            }
            else if (o.BarCodeSymbology == "QRCode")
            {
                // Compaction text that is not recognized falls back to AlphaNumeric, the property
                // default.
                string qRCode_CompactionMode = row["cbrst_Symbology_QRCodeCompactionMode"].ToString();
                if (qRCode_CompactionMode == "Numeric")
                    o.QRCode_CompactionMode = QRCodeCompactionMode.Numeric;
                else if (qRCode_CompactionMode == "AlphaNumeric")
                    o.QRCode_CompactionMode = QRCodeCompactionMode.AlphaNumeric;
                else if (qRCode_CompactionMode == "Byte")
                    o.QRCode_CompactionMode = QRCodeCompactionMode.Byte;
                else
                    o.QRCode_CompactionMode = QRCodeCompactionMode.AlphaNumeric;

                // Text that is not recognized, including an empty value, falls back to L, the
                // property default.
                string qRCode_ErrorCorrectionLevel = row["cbrst_Symbology_QRCodeErrorCorrectionLevel"].ToString();
                if (qRCode_ErrorCorrectionLevel == "M")
                    o.QRCode_ErrorCorrectionLevel = QRCodeErrorCorrectionLevel.M;
                else if (qRCode_ErrorCorrectionLevel == "L")
                    o.QRCode_ErrorCorrectionLevel = QRCodeErrorCorrectionLevel.L;
                else if (qRCode_ErrorCorrectionLevel == "H")
                    o.QRCode_ErrorCorrectionLevel = QRCodeErrorCorrectionLevel.H;
                else if (qRCode_ErrorCorrectionLevel == "Q")
                    o.QRCode_ErrorCorrectionLevel = QRCodeErrorCorrectionLevel.Q;
                else
                    o.QRCode_ErrorCorrectionLevel = QRCodeErrorCorrectionLevel.L ;//valor padrão

                // Each text from "Version1" to "Version40" maps to the enum member of the same
                // name, so "Version12" gives QRCodeVersion.Version12; any other text gives
                // AutoVersion.
                string qRCode_Version = row["cbrst_Symbology_QRCodeVersion"].ToString();
                if (qRCode_Version == "AutoVersion")
                    o.QRCode_Version = QRCodeVersion.AutoVersion;
                else if (qRCode_Version == "Version1")
                    o.QRCode_Version = QRCodeVersion.Version1;
                else if (qRCode_Version == "Version2")
                    o.QRCode_Version = QRCodeVersion.Version2;
                else if (qRCode_Version == "Version3")
                    o.QRCode_Version = QRCodeVersion.Version3;
                else if (qRCode_Version == "Version4")
                    o.QRCode_Version = QRCodeVersion.Version4;
                else if (qRCode_Version == "Version5")
                    o.QRCode_Version = QRCodeVersion.Version5;
                else if (qRCode_Version == "Version6")
                    o.QRCode_Version = QRCodeVersion.Version6;
                else if (qRCode_Version == "Version7")
                    o.QRCode_Version = QRCodeVersion.Version7;
                else if (qRCode_Version == "Version8")
                    o.QRCode_Version = QRCodeVersion.Version8;
                else if (qRCode_Version == "Version9")
                    o.QRCode_Version = QRCodeVersion.Version9;
                else if (qRCode_Version == "Version10")
                    o.QRCode_Version = QRCodeVersion.Version10;
                else if (qRCode_Version == "Version11")
                    o.QRCode_Version = QRCodeVersion.Version11;
                else if (qRCode_Version == "Version12")
                    o.QRCode_Version = QRCodeVersion.Version12;
                else if (qRCode_Version == "Version13")
                    o.QRCode_Version = QRCodeVersion.Version13;
                else if (qRCode_Version == "Version14")
                    o.QRCode_Version = QRCodeVersion.Version14;
                else if (qRCode_Version == "Version15")
                    o.QRCode_Version = QRCodeVersion.Version15;
                else if (qRCode_Version == "Version16")
                    o.QRCode_Version = QRCodeVersion.Version16;
                else if (qRCode_Version == "Version17")
                    o.QRCode_Version = QRCodeVersion.Version17;
                else if (qRCode_Version == "Version18")
                    o.QRCode_Version = QRCodeVersion.Version18;
                else if (qRCode_Version == "Version19")
                    o.QRCode_Version = QRCodeVersion.Version19;
                else if (qRCode_Version == "Version20")
                    o.QRCode_Version = QRCodeVersion.Version20;
                else if (qRCode_Version == "Version21")
                    o.QRCode_Version = QRCodeVersion.Version21;
                else if (qRCode_Version == "Version22")
                    o.QRCode_Version = QRCodeVersion.Version22;
                else if (qRCode_Version == "Version23")
                    o.QRCode_Version = QRCodeVersion.Version23;
                else if (qRCode_Version == "Version24")
                    o.QRCode_Version = QRCodeVersion.Version24;
                else if (qRCode_Version == "Version25")
                    o.QRCode_Version = QRCodeVersion.Version25;
                else if (qRCode_Version == "Version26")
                    o.QRCode_Version = QRCodeVersion.Version26;
                else if (qRCode_Version == "Version27")
                    o.QRCode_Version = QRCodeVersion.Version27;
                else if (qRCode_Version == "Version28")
                    o.QRCode_Version = QRCodeVersion.Version28;
                else if (qRCode_Version == "Version29")
                    o.QRCode_Version = QRCodeVersion.Version29;
                else if (qRCode_Version == "Version30")
                    o.QRCode_Version = QRCodeVersion.Version30;
                else if (qRCode_Version == "Version31")
                    o.QRCode_Version = QRCodeVersion.Version31;
                else if (qRCode_Version == "Version32")
                    o.QRCode_Version = QRCodeVersion.Version32;
                else if (qRCode_Version == "Version33")
                    o.QRCode_Version = QRCodeVersion.Version33;
                else if (qRCode_Version == "Version34")
                    o.QRCode_Version = QRCodeVersion.Version34;
                else if (qRCode_Version == "Version35")
                    o.QRCode_Version = QRCodeVersion.Version35;
                else if (qRCode_Version == "Version36")
                    o.QRCode_Version = QRCodeVersion.Version36;
                else if (qRCode_Version == "Version37")
                    o.QRCode_Version = QRCodeVersion.Version37;
                else if (qRCode_Version == "Version38")
                    o.QRCode_Version = QRCodeVersion.Version38;
                else if (qRCode_Version == "Version39")
                    o.QRCode_Version = QRCodeVersion.Version39;
                else if (qRCode_Version == "Version40")
                    o.QRCode_Version = QRCodeVersion.Version40;
                else
                    o.QRCode_Version = QRCodeVersion.AutoVersion;//valor padrão

                // Only QR and Micro QR setups read a quiet-zone column, each from its own column,
                // and a DBNull value here throws.
                o.IncludeQuietZone = Convert.ToBoolean(row["cbrst_Symbology_QRCodeIncludeQuietZone"]);
            }
            else if (o.BarCodeSymbology == "MicroQRCode")
            {
                // Same fallback as the QR branch: compaction text that is not recognized becomes
                // AlphaNumeric.
                string microqRCode_CompactionMode = row["cbrst_Symbology_MicroQRCodeCompactionMode"].ToString();
                if (microqRCode_CompactionMode == "Numeric")
                    o.MicroQRCode_CompactionMode = MicroQRCodeCompactionMode.Numeric;
                else if (microqRCode_CompactionMode == "AlphaNumeric")
                    o.MicroQRCode_CompactionMode = MicroQRCodeCompactionMode.AlphaNumeric;
                else if (microqRCode_CompactionMode == "Byte")
                    o.MicroQRCode_CompactionMode = MicroQRCodeCompactionMode.Byte;
                else
                    o.MicroQRCode_CompactionMode = MicroQRCodeCompactionMode.AlphaNumeric;

                // Only Auto, M, L and Q are recognized here; any other text, including an empty
                // value, gives Auto.
                string microqRCode_ErrorCorrectionLevel = row["cbrst_Symbology_MicroQRCodeErrorCorrectionLevel"].ToString();
                if (microqRCode_ErrorCorrectionLevel == "Auto")
                    o.MicroQRCode_ErrorCorrectionLevel = MicroQRCodeErrorCorrectionLevel.Auto;
                else if (microqRCode_ErrorCorrectionLevel == "M")
                    o.MicroQRCode_ErrorCorrectionLevel = MicroQRCodeErrorCorrectionLevel.M;
                else if (microqRCode_ErrorCorrectionLevel == "L")
                    o.MicroQRCode_ErrorCorrectionLevel = MicroQRCodeErrorCorrectionLevel.L;
                else if (microqRCode_ErrorCorrectionLevel == "Q")
                    o.MicroQRCode_ErrorCorrectionLevel = MicroQRCodeErrorCorrectionLevel.Q;
                else
                    o.MicroQRCode_ErrorCorrectionLevel = MicroQRCodeErrorCorrectionLevel.Auto;//valor padrão;

                // VersionM1 to VersionM4 map to the enum members of the same name; other text
                // gives AutoVersion.
                string microqRCode_Version = row["cbrst_Symbology_MicroQRCodeVersion"].ToString();
                if (microqRCode_Version == "AutoVersion")
                    o.MicroQRCode_Version = MicroQRCodeVersion.AutoVersion;
                else if (microqRCode_Version == "VersionM1")
                    o.MicroQRCode_Version = MicroQRCodeVersion.VersionM1;
                else if (microqRCode_Version == "VersionM2")
                    o.MicroQRCode_Version = MicroQRCodeVersion.VersionM2;
                else if (microqRCode_Version == "VersionM3")
                    o.MicroQRCode_Version = MicroQRCodeVersion.VersionM3;
                else if (microqRCode_Version == "VersionM4")
                    o.MicroQRCode_Version = MicroQRCodeVersion.VersionM4;
                else
                    o.MicroQRCode_Version = MicroQRCodeVersion.AutoVersion;//valor padrão
                // Reads the Micro QR quiet-zone column, which is separate from the one read in the
                // QR branch.
                o.IncludeQuietZone = Convert.ToBoolean(row["cbrst_Symbology_MicroQRCodeIncludeQuietZone"]);
            }
            // Each call returns a new object built from the row, and the DataSet is not kept.
            return o;
        }
    }
}
