/*
 * Holds one barcode's settings for a label position, and converts them to and from rows of
 * CALTARIX_Etiquetas_Barcode. The loaders read rows through Carregar_Setup(DataRow). Enum options
 * are saved as member names and parsed back with Converter, which falls back to a default when the
 * value is NULL or does not parse. Gravar only inserts a row. The symbology string decides which
 * option columns get values and which get SQL NULL, and the loaders use the same string to decide
 * which columns to read back.
 */
using System;
using System.Collections.Generic;
using System.Text;
using CALTARIX.Exceptions;
using DevExpress.XtraPrinting.BarCode;

namespace BriveVan.Componentes.CALTARIXBarcode
{
    /// <summary>
    /// One barcode configuration for one position on a label. It maps to one row of
    /// CALTARIX_Etiquetas_Barcode, and its enum options are stored as their member names.
    /// </summary>
    public class Barcode_Setup
    {
        /// <summary>
        /// Gravar rejects any position outside 1 to this value, so valid positions are 1, 2, 3, 4
        /// and 5.
        /// </summary>
        public const int cntPosicoes = 5; // Máximo de 5 códigos de barras por etiqueta...

        #region "Variáveis comuns"

        /// <summary>
        /// The option lists hold enum member names rather than enum values. They match what Gravar
        /// writes with ToString() and what Converter parses back.
        /// </summary>
        public List<string> listOrientation = new List<string>()
		{
			nameof(BarCodeOrientation.Normal),
			nameof(BarCodeOrientation.UpsideDown),
			nameof(BarCodeOrientation.RotateLeft),
			nameof(BarCodeOrientation.RotateRight)
		};

        /// <summary>
        /// These literal strings must match the comparisons in Carregar_Setup and Gravar exactly. A
        /// symbology not listed here would get none of the option columns written.
        /// </summary>
        public List<string> listBarCodeSymbology = new List<string>()
		{
			"Code128",
			"QRCode",
			"MicroQRCode"
		};

        // Nomes reais existentes na DevExpress
        public List<string> listCode128_CharacterSet = new List<string>()
		{
			nameof(Code128Charset.CharsetA),
			nameof(Code128Charset.CharsetB),
			nameof(Code128Charset.CharsetC),
			nameof(Code128Charset.CharsetAuto)
		};

        /// <summary>
        /// The QR compaction, error correction and version lists share the cetbc_qr_* columns with
        /// the MicroQR lists. The stored symbology decides which enum a saved name is parsed into.
        /// </summary>
        public List<string> listQRCode_CompactionMode = new List<string>()
		{
			nameof(QRCodeCompactionMode.AlphaNumeric),
			nameof(QRCodeCompactionMode.Numeric),
			nameof(QRCodeCompactionMode.Byte)
		};

        /// <summary>
        /// Entries appear in the order L, M, H, Q, as listed.
        /// </summary>
        public List<string> listQRCode_ErrorCorrectionLevel = new List<string>()
		{
			nameof(QRCodeErrorCorrectionLevel.L),
			nameof(QRCodeErrorCorrectionLevel.M),
			nameof(QRCodeErrorCorrectionLevel.H),
			nameof(QRCodeErrorCorrectionLevel.Q)
		};

        /// <summary>
        /// AutoVersion comes first, followed by Version1 through Version40 in order.
        /// </summary>
        public List<string> listQRCode_Version = new List<string>()
        {
            nameof(QRCodeVersion.AutoVersion),
            nameof(QRCodeVersion.Version1),
            nameof(QRCodeVersion.Version2),
            nameof(QRCodeVersion.Version3),
            nameof(QRCodeVersion.Version4),
            nameof(QRCodeVersion.Version5),
            nameof(QRCodeVersion.Version6),
            nameof(QRCodeVersion.Version7),
            nameof(QRCodeVersion.Version8),
            nameof(QRCodeVersion.Version9),
            nameof(QRCodeVersion.Version10),
            nameof(QRCodeVersion.Version11),
            nameof(QRCodeVersion.Version12),
            nameof(QRCodeVersion.Version13),
            nameof(QRCodeVersion.Version14),
            nameof(QRCodeVersion.Version15),
            nameof(QRCodeVersion.Version16),
            nameof(QRCodeVersion.Version17),
            nameof(QRCodeVersion.Version18),
            nameof(QRCodeVersion.Version19),
            nameof(QRCodeVersion.Version20),
            nameof(QRCodeVersion.Version21),
            nameof(QRCodeVersion.Version22),
            nameof(QRCodeVersion.Version23),
            nameof(QRCodeVersion.Version24),
            nameof(QRCodeVersion.Version25),
            nameof(QRCodeVersion.Version26),
            nameof(QRCodeVersion.Version27),
            nameof(QRCodeVersion.Version28),
            nameof(QRCodeVersion.Version29),
            nameof(QRCodeVersion.Version30),
            nameof(QRCodeVersion.Version31),
            nameof(QRCodeVersion.Version32),
            nameof(QRCodeVersion.Version33),
            nameof(QRCodeVersion.Version34),
            nameof(QRCodeVersion.Version35),
            nameof(QRCodeVersion.Version36),
            nameof(QRCodeVersion.Version37),
            nameof(QRCodeVersion.Version38),
            nameof(QRCodeVersion.Version39),
            nameof(QRCodeVersion.Version40),
        };

        /// <summary>
        /// MicroQR versions run only from M1 to M4, after AutoVersion.
        /// </summary>
        public List<string> listMicroQRCode_Version = new List<string>()
        {
            nameof(MicroQRCodeVersion.AutoVersion),
            nameof(MicroQRCodeVersion.VersionM1),
            nameof(MicroQRCodeVersion.VersionM2),
            nameof(MicroQRCodeVersion.VersionM3),
            nameof(MicroQRCodeVersion.VersionM4),
        };

        /// <summary>
        /// Unlike the QR list, this one starts with Auto and includes D.
        /// </summary>
        public List<string> listMicroQRCode_ErrorCorrectionLevel = new List<string>()
		{
            nameof(MicroQRCodeErrorCorrectionLevel.Auto),
            nameof(MicroQRCodeErrorCorrectionLevel.D),
			nameof(MicroQRCodeErrorCorrectionLevel.L),
			nameof(MicroQRCodeErrorCorrectionLevel.M),
			nameof(MicroQRCodeErrorCorrectionLevel.Q)
		};

        /// <summary>
        /// Uses the same member names as the QR compaction list, but they belong to a different
        /// enum type.
        /// </summary>
        public List<string> listMicroQRCode_CompactionMode = new List<string>()
        {
            nameof(MicroQRCodeCompactionMode.AlphaNumeric),
            nameof(MicroQRCodeCompactionMode.Numeric),
            nameof(MicroQRCodeCompactionMode.Byte)
        };

        #endregion

        /// <summary>
        /// Nome do atual simbologia que será desenhada.
        /// </summary>
        public string BarCodeSymbology { get; set; } = "Code128";
        /// <summary>
        /// Texto contido no código de barras
        /// </summary>
        public string Text { get; set; } = "1234567890";
        public BarCodeOrientation Orientation { get; set; }
        public Code128Charset Code128_CharacterSet { get; set; }
        public QRCodeCompactionMode QRCode_CompactionMode { get; set; } = QRCodeCompactionMode.Numeric;
        public QRCodeErrorCorrectionLevel QRCode_ErrorCorrectionLevel { get; set; } = QRCodeErrorCorrectionLevel.M;
        /// <summary>
        /// Has no initializer, so a Code128 row loaded from the table leaves this at the enum's
        /// default value.
        /// </summary>
        public QRCodeVersion QRCode_Version { get; set; }
        public MicroQRCodeVersion MicroQRCode_Version { get; set; }
        public MicroQRCodeCompactionMode MicroQRCode_CompactionMode { get; set; } = MicroQRCodeCompactionMode.Numeric;
        public MicroQRCodeErrorCorrectionLevel MicroQRCode_ErrorCorrectionLevel { get; set; } = MicroQRCodeErrorCorrectionLevel.Auto;
        public bool IncludeQuietZone { get; set; } = true;
        public bool ShowText { get; set; } = true;
        public int Width { get; set; } = 500;
        public int Height { get; set; } = 500;
        public bool Cortar_Bordas_Brancas { get; set; } = true;
        /// <summary>
        /// Neither Gravar nor the loaders read or write Tag, so it lives only in memory.
        /// </summary>
        public string Tag { get; set; } = string.Empty;

        /// <summary>
        /// Builds the one-line summary shown by CALTARIXBarcode_Setup.
        /// </summary>
        public string Resumo
        {
            get
            {
                // With the defaults, this gives "Code128, 500 x 500 pixels".
                string sRet = $"{BarCodeSymbology}, {Width} x {Height} pixels";

                if (ShowText)
                {
                    sRet += ", texto visível";
                }

                // Orientation is appended only when it is not Normal. For example, with RotateLeft
                // and ShowText true the result is "Code128, 500 x 500 pixels, texto visível,
                // RotateLeft".
                if (Orientation != BarCodeOrientation.Normal)
                {
                    sRet += $", {Orientation}";
                }

                return sRet;
            }
        }

        /// <summary>
        /// MemberwiseClone is shallow. The clone gets its own copies of the string and value-type
        /// properties, but it shares the option List instances with the original.
        /// </summary>
        public Barcode_Setup Clonar()
        {
            return (Barcode_Setup)MemberwiseClone();
        }

        /// <summary>
        /// Turns a stored enum name back into T. A null or DBNull value returns padrao, and so does
        /// text that Enum.TryParse rejects. For example, "RotateLeft" gives
        /// BarCodeOrientation.RotateLeft, while "" gives padrao. Enum.TryParse also accepts numeric
        /// strings.
        /// </summary>
        public static T Converter<T>(object valor, T padrao) where T : struct
        {
            if (valor == null || valor == DBNull.Value)
            {
                return padrao;
            }

            if (Enum.TryParse(valor.ToString(), out T ret))
            {
                return ret;
            }

            return padrao;
        }

        /// <summary>
        /// Returns null when the label has no barcode at that position. Otherwise it builds the
        /// setup from the first matching row and places sConteudo into Text.
        /// </summary>
        public static Barcode_Setup Carregar_Setup(CALTARIX.ConexaoSqlClient objConexao, int cetqu_id, int iPosicao, string sConteudo = "")
        {
            System.Data.DataSet myDs = objConexao.Carregar_DataSet($"SELECT * FROM CALTARIX_Etiquetas_Barcode WHERE cetbc_cetqu_id = {cetqu_id} AND cetbc_posicao = {iPosicao}");
            if (myDs.Tables[0].Rows.Count == 0)
            {
                return null;
            }
            return Carregar_Setup(myDs.Tables[0].Rows[0], sConteudo);
        }

        public static Barcode_Setup Carregar_Setup_Por_ID(CALTARIX.ConexaoSqlClient objConexao, int cetbc_id)
        {
            // Only the integer id is placed into the query text.
            System.Data.DataSet myDs = objConexao.Carregar_DataSet($"SELECT * FROM CALTARIX_Etiquetas_Barcode WHERE cetbc_id = {cetbc_id}");
            if (myDs.Tables[0].Rows.Count == 0)
            {
                return null;
            }
            // Passes no content, so Text ends up as an empty string, not the "1234567890" default.
            return Carregar_Setup(myDs.Tables[0].Rows[0]);
        }

        /// <summary>
        /// Returns an empty list when the label has no barcodes. Otherwise the setups come in
        /// position order.
        /// </summary>
        public static List<Barcode_Setup> Carregar_Setups_Etiqueta(CALTARIX.ConexaoSqlClient objConexao, int cetqu_id)
        {
            List<Barcode_Setup> setups = new List<Barcode_Setup>();
            System.Data.DataSet myDs = objConexao.Carregar_DataSet($"SELECT * FROM CALTARIX_Etiquetas_Barcode WHERE cetbc_cetqu_id = {cetqu_id} ORDER BY cetbc_posicao");
            foreach (System.Data.DataRow dr in myDs.Tables[0].Rows)
            {
                setups.Add(Carregar_Setup(dr));
            }
            return setups;
        }

        /// <summary>
        /// Always overwrites Text with sConteudo. With the default argument, that is an empty
        /// string.
        /// </summary>
        public static Barcode_Setup Carregar_Setup(System.Data.DataRow dr, string sConteudo = "")
        {
            Barcode_Setup barcode_Setup = new Barcode_Setup();
            barcode_Setup.Text = sConteudo;
            barcode_Setup.Origem = dr["cetbc_origem"].ToString();
            barcode_Setup.Posicao = Convert.ToInt32(dr["cetbc_posicao"]);
            barcode_Setup.BarCodeSymbology = dr["cetbc_simbologia"].ToString();
            barcode_Setup.Orientation = Converter(dr["cetbc_orientacao"], BarCodeOrientation.Normal);
            // The charset is read for every symbology. Gravar writes NULL here for QR and MicroQR,
            // so those rows come back as CharsetAuto.
            barcode_Setup.Code128_CharacterSet = Converter(dr["cetbc_code128_conjunto"], Code128Charset.CharsetAuto);
            // The shared cetbc_qr_* columns are parsed into the QR or MicroQR enums depending on
            // the stored symbology. For Code128, or any other symbology, both sets keep their
            // initial values.
            if (barcode_Setup.BarCodeSymbology == "QRCode")
            {
                barcode_Setup.QRCode_CompactionMode = Converter(dr["cetbc_qr_compactacao"], QRCodeCompactionMode.Numeric);
                barcode_Setup.QRCode_ErrorCorrectionLevel = Converter(dr["cetbc_qr_correcao_erro"], QRCodeErrorCorrectionLevel.M);
                barcode_Setup.QRCode_Version = Converter(dr["cetbc_qr_versao"], QRCodeVersion.AutoVersion);
            }
            else if (barcode_Setup.BarCodeSymbology == "MicroQRCode")
            {
                barcode_Setup.MicroQRCode_CompactionMode = Converter(dr["cetbc_qr_compactacao"], MicroQRCodeCompactionMode.Numeric);
                barcode_Setup.MicroQRCode_ErrorCorrectionLevel = Converter(dr["cetbc_qr_correcao_erro"], MicroQRCodeErrorCorrectionLevel.Auto);
                barcode_Setup.MicroQRCode_Version = Converter(dr["cetbc_qr_versao"], MicroQRCodeVersion.AutoVersion);
            }
            // Convert.ToBoolean and Convert.ToInt32 throw on DBNull, so these columns must not be
            // NULL.
            barcode_Setup.IncludeQuietZone = Convert.ToBoolean(dr["cetbc_zona_silencio"]);
            barcode_Setup.ShowText = Convert.ToBoolean(dr["cetbc_exibir_texto"]); ;
            barcode_Setup.Width = Convert.ToInt32(dr["cetbc_largura"]);
            barcode_Setup.Height = Convert.ToInt32(dr["cetbc_altura"]);
            barcode_Setup.Cortar_Bordas_Brancas = Convert.ToBoolean(dr["cetbc_cortar_bordas"]);
            return barcode_Setup;
        }

        /// <summary>
        /// Validates the input, then builds and runs a single INSERT. No existing row is updated or
        /// removed here. The row's position and origin come from the parameters, not from the
        /// Posicao and Origem properties, and Text is not saved.
        /// </summary>
        public void Gravar(CALTARIX.ConexaoSqlClient objConexao, int cetqu_id, int iPosicao, string sOrigem)
        {
            if (iPosicao < 1 || iPosicao > cntPosicoes)
            {
                // The position check throws a plain Exception, while a missing origin throws
                // MensagemInformativa_Exception.
                throw new Exception($"Posição {iPosicao} inválida para o código de barras. A etiqueta aceita as posições de 1 a {cntPosicoes}.");
            }

            if (string.IsNullOrWhiteSpace(sOrigem))
            {
                // D2 pads the position, so position 3 appears as "03".
                throw new MensagemInformativa_Exception($"Escolha a origem dos dados do código de barras {iPosicao:D2}.");
            }

            CALTARIX.SQLEdit myCad = new CALTARIX.SQLEdit();
            myCad.AddNew("CALTARIX_Etiquetas_Barcode", CALTARIX.SQLEdit.eType.INSERT);
            myCad.Fd("cetbc_cetqu_id", cetqu_id, CALTARIX.SQLEdit.eSQLEdit_DataType.XSQLEdit_Numeric);
            myCad.Fd("cetbc_posicao", iPosicao, CALTARIX.SQLEdit.eSQLEdit_DataType.XSQLEdit_Numeric);
            myCad.Fd("cetbc_origem", sOrigem.Trim());
            myCad.Fd("cetbc_simbologia", BarCodeSymbology);
            myCad.Fd("cetbc_orientacao", Orientation.ToString());
            // Writes only the columns that belong to the chosen symbology. The others are set to
            // NULL. With the XSQLEdit_SQL type, the word NULL is sent as SQL rather than as text.
            // If BarCodeSymbology matches none of the three names, these four columns are left out
            // of the INSERT.
            if (BarCodeSymbology == "Code128")
            {
                myCad.Fd("cetbc_code128_conjunto", Code128_CharacterSet.ToString());
                myCad.Fd("cetbc_qr_compactacao", "NULL", CALTARIX.SQLEdit.eSQLEdit_DataType.XSQLEdit_SQL);
                myCad.Fd("cetbc_qr_correcao_erro", "NULL", CALTARIX.SQLEdit.eSQLEdit_DataType.XSQLEdit_SQL);
                myCad.Fd("cetbc_qr_versao", "NULL", CALTARIX.SQLEdit.eSQLEdit_DataType.XSQLEdit_SQL);
            }
            else if (BarCodeSymbology == "QRCode")
            {
                myCad.Fd("cetbc_code128_conjunto", "NULL", CALTARIX.SQLEdit.eSQLEdit_DataType.XSQLEdit_SQL);
                myCad.Fd("cetbc_qr_compactacao", QRCode_CompactionMode.ToString());
                myCad.Fd("cetbc_qr_correcao_erro", QRCode_ErrorCorrectionLevel.ToString());
                myCad.Fd("cetbc_qr_versao", QRCode_Version.ToString());
            }
            else if (BarCodeSymbology == "MicroQRCode")
            {
                myCad.Fd("cetbc_code128_conjunto", "NULL", CALTARIX.SQLEdit.eSQLEdit_DataType.XSQLEdit_SQL);
                myCad.Fd("cetbc_qr_compactacao", MicroQRCode_CompactionMode.ToString());
                myCad.Fd("cetbc_qr_correcao_erro", MicroQRCode_ErrorCorrectionLevel.ToString());
                myCad.Fd("cetbc_qr_versao", MicroQRCode_Version.ToString());
            }
            myCad.Fd("cetbc_zona_silencio", IncludeQuietZone, CALTARIX.SQLEdit.eSQLEdit_DataType.XSQLEdit_Boolean);
            myCad.Fd("cetbc_exibir_texto", ShowText, CALTARIX.SQLEdit.eSQLEdit_DataType.XSQLEdit_Boolean);
            myCad.Fd("cetbc_largura", Width, CALTARIX.SQLEdit.eSQLEdit_DataType.XSQLEdit_Numeric);
            myCad.Fd("cetbc_altura", Height, CALTARIX.SQLEdit.eSQLEdit_DataType.XSQLEdit_Numeric);
            myCad.Fd("cetbc_cortar_bordas", Cortar_Bordas_Brancas, CALTARIX.SQLEdit.eSQLEdit_DataType.XSQLEdit_Boolean);
            // CreateSQL has to run before myCad.SQL is read and executed.
            myCad.CreateSQL();
            objConexao.Executar_Sql(myCad.SQL);
        }

        /// <summary>
        /// Returns one row per saved barcode, with its id and a readable description, ordered by
        /// label name, label id and position.
        /// </summary>
        public static System.Data.DataTable Pegar_Barras_Cadastradas(CALTARIX.ConexaoSqlClient objConexao)
        {
            StringBuilder sbSql = new StringBuilder();
            sbSql.AppendLine("SELECT");
            sbSql.AppendLine("    cetbc_id,");
            sbSql.AppendLine("    'Etiqueta ' + CAST(cetqu_id AS VARCHAR(10)) + ' ' + RTRIM(cetqu_nome)");
            // RIGHT('0' + ..., 2) pads the position to two digits. This gives, for example,
            // "Etiqueta 7 Caixa, código de barras 03: QRCode, 300 x 300 pixels".
            sbSql.AppendLine("        + ', código de barras ' + RIGHT('0' + CAST(cetbc_posicao AS VARCHAR(2)), 2)");
            sbSql.AppendLine("        + ': ' + cetbc_simbologia + ', ' + CAST(cetbc_largura AS VARCHAR(10)) + ' x ' + CAST(cetbc_altura AS VARCHAR(10)) + ' pixels' AS Descricao");
            sbSql.AppendLine("FROM CALTARIX_Etiquetas_Barcode");
            // The inner join drops barcode rows that have no matching label.
            sbSql.AppendLine("INNER JOIN CALTARIX_Etiquetas ON cetbc_cetqu_id = cetqu_id");
            sbSql.AppendLine("ORDER BY cetqu_nome, cetqu_id, cetbc_posicao");
            System.Data.DataSet myDs = objConexao.Carregar_DataSet(sbSql.ToString());
            return myDs.Tables[0];
        }

        /// <summary>
        /// Origem do código de barras
        /// </summary>
        public string Origem { get; set; } = string.Empty;
        /// <summary>
        /// Posição usada para o código de barras na etiqueta
        /// </summary>
        public int Posicao { get; set; } = int.MinValue;
    }
}
