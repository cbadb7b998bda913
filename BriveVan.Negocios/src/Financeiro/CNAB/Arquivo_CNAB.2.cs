using CALTARIX;
using CALTARIX.Exceptions;
using BriveVan.Objetos;
using BriveVan.Objetos.Eventos;
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;

namespace BriveVan.Negocios.Financeiro.CNAB
{
    /// <summary>
    /// Leitura dos arquivos de remessa e retorno CNAB armazenados no sistema,
    /// para gerar uma copia no computador.
    /// </summary>
    public class Arquivo_CNAB : ClasseBaseConexao
    {
        #region [ Propriedades ]

        /// <summary>
        /// Identificador do arquivo (mesma referencia da remessa).
        /// </summary>
        public string Remessa_ID { get; private set; } = string.Empty;
        /// <summary>
        /// Data e hora de geracao do arquivo.
        /// </summary>
        public DateTime Data { get; private set; } = DateTime.MinValue;
        /// <summary>
        /// True para arquivo de remessa, false para arquivo de retorno.
        /// </summary>
        public bool Remessa { get; private set; } = true;
        /// <summary>
        /// Nome da empresa (Conta).
        /// </summary>
        public string Conta { get; private set; } = string.Empty;
        /// <summary>
        /// Numero sequencial do arquivo.
        /// </summary>
        public string Sequencial { get; private set; } = string.Empty;
        /// <summary>
        /// Funcionario que gerou o arquivo.
        /// </summary>
        public string Funcionario { get; private set; } = string.Empty;
        /// <summary>
        /// Tipo do arquivo (Remessa ou Retorno).
        /// </summary>
        public string Tipo => Remessa ? "Remessa" : "Retorno";
        /// <summary>
        /// Tamanho do arquivo em bytes.
        /// </summary>
        public long Tamanho { get; private set; } = 0;
        /// <summary>
        /// Itens (titulos) que fazem parte do arquivo de remessa.
        /// </summary>
        public List<Item> Itens { get; private set; } = new List<Item>();

        #endregion

        #region [ Construtores ]

        /// <summary>
        /// Construtor...
        /// </summary>
        /// <param name="objSessao">Sessão do colaborador logado no sistema (obrigatório).</param>
        public Arquivo_CNAB(clsSessao objSessao) : base(objSessao) 
        {
        }

        /// <summary>
        /// Construtor...
        /// <param name="objSessao">Sessão do colaborador logado no sistema (obrigatório).</param>
        /// <param name="sString_Conexao">Conexão com o Banco de Dados (obrigatório).</param>
        /// </summary>
        public Arquivo_CNAB(clsSessao objSessao, string sString_Conexao) : base(objSessao, sString_Conexao)
        {
        }

        /// <summary>
        /// Construtor...
        /// <param name="objSessao">Sessão do colaborador logado no sistema (obrigatório).</param>
        /// <param name="objConexao">Conexão com o Banco de Dados (obrigatório).</param>
        /// </summary>
        public Arquivo_CNAB(clsSessao objSessao, ConexaoSqlClient objConexao) : base(objSessao, objConexao)
        { 
        }

        #endregion

        #region [ Métodos Públicos ]

        /// <summary>
        /// Carrega um arquivo CNAB (remessa ou retorno) pelo seu identificador.
        /// </summary>
        /// <param name="sRemessa_ID">Identificador do arquivo.</param>
        /// <returns>Retorna uma exception caso ocorra algum erro.</returns>
        public Exception? Carregar(string sRemessa_ID)
        {
            // Errors are returned rather than thrown, so callers must check the result; null means
            // the load succeeded.
            try
            {
                // The list is replaced before the query, so after a failure Itens is empty or
                // holds only the rows read before the error, never the bills of an earlier file.
                this.Itens = new List<Item>();

                // The procedure must return two result sets: the file header in table 0 and its
                // bills in table 1.
                Stored_Procedure objSP = new Stored_Procedure("sp_Negocios_Arquivo_CNAB_Carregar");
                objSP.Adicionar_Parametro("@cnfi_pkey", SqlDbType.Char, sRemessa_ID);
                myConexao.Carregar_Stored_Procedure(objSP);

                // A missing file comes back as an informative message, not an error; in that case
                // the header properties keep the values from any earlier load.
                if (objSP.Retorno_DataSet.Tables[0].Rows.Count == 0)
                    return new MensagemInformativa_Exception("O arquivo de cobrança não foi encontrado.");

                // Only the first header row is read; any further rows are ignored.
                DataRow objCabecalho = objSP.Retorno_DataSet.Tables[0].Rows[0];
                this.Remessa_ID = objCabecalho["Remessa_ID"].ToString()!;
                // Header columns are converted without DBNull checks, so a null Data, Remessa or
                // Tamanho throws and is returned as the exception.
                this.Data = Convert.ToDateTime(objCabecalho["Data"]);
                this.Remessa = Convert.ToBoolean(objCabecalho["Remessa"]);
                this.Conta = objCabecalho["Conta"].ToString()!;
                this.Sequencial = objCabecalho["Sequencial"].ToString()!;
                this.Funcionario = objCabecalho["Funcionario"].ToString()!;
                this.Tamanho = Convert.ToInt64(objCabecalho["Tamanho"]);

                // Each bill row becomes one Item, in the order the procedure returns them.
                foreach (DataRow objLinha in objSP.Retorno_DataSet.Tables[1].Rows)
                {
                    // Nullable columns map two ways: a missing due date becomes DateTime.MinValue
                    // and a missing value becomes 0, while payment fields stay null so the grid
                    // can show them blank.
                    this.Itens.Add(new Item
                    {
                        GridCol_ID = Convert.ToInt32(objLinha["ID"]),
                        GridCol_Pkey = objLinha["Pkey"].ToString()!,
                        GridCol_Documento = objLinha["Documento"].ToString()!,
                        GridCol_Cliente = objLinha["Cliente"].ToString()!,
                        GridCol_Vencimento = objLinha["Vencimento"] == DBNull.Value ? DateTime.MinValue : Convert.ToDateTime(objLinha["Vencimento"]),
                        GridCol_Valor = objLinha["Valor"] == DBNull.Value ? 0 : Convert.ToDecimal(objLinha["Valor"]),
                        GridCol_Retorno_Banco = objLinha["Retorno_Banco"].ToString()!,
                        GridCol_Ocorrencia = objLinha["Ocorrencia"].ToString()!,
                        GridCol_Data_Pagamento = objLinha["Data_Pagamento"] == DBNull.Value ? (DateTime?)null : Convert.ToDateTime(objLinha["Data_Pagamento"]),
                        GridCol_Valor_Pago = objLinha["Valor_Pago"] == DBNull.Value ? (decimal?)null : Convert.ToDecimal(objLinha["Valor_Pago"]),
                        GridCol_Juros = objLinha["Juros"] == DBNull.Value ? (decimal?)null : Convert.ToDecimal(objLinha["Juros"]),
                        GridCol_Multa = objLinha["Multa"] == DBNull.Value ? (decimal?)null : Convert.ToDecimal(objLinha["Multa"]),
                        GridCol_Codigo_Banco = objLinha["Codigo_Banco"].ToString()!
                    });
                }
                // Null signals success.
                return null;
            }
            catch (Exception ex)
            {
                return ex;
            }
        }

        /// <summary>
        /// Nome sugerido para salvar o arquivo no computador.
        /// </summary>
        public string Nome_Sugerido
        {
            get
            {
                // Example: Tipo "Remessa", Conta "ACME S.A.", Sequencial "12" gives
                // "CNAB_Remessa_ACME S.A._12" before cleaning.
                string sNome = $"CNAB_{this.Tipo}_{this.Conta}_{this.Sequencial}";
                // Invalid file name characters, spaces, hyphens and dots are all turned into
                // underscores, so the only dot left is the one before the extension.
                foreach (var objCaractere in Path.GetInvalidFileNameChars().Concat(new[] { ' ', '-', '.' }))
                    sNome = sNome.Replace(objCaractere, '_');
                // Runs of underscores collapse to one and edge underscores are trimmed; the
                // example above becomes "CNAB_Remessa_ACME_S_A_12.txt".
                return Regex.Replace(sNome, "_+", "_").Trim('_') + ".txt";
            }
        }

        /// <summary>
        /// Recupera do sistema o conteudo do arquivo CNAB e grava uma copia
        /// no caminho informado.
        /// </summary>
        /// <param name="sCaminho">Caminho completo do arquivo (txt).</param>
        /// <returns>Retorna uma exception caso ocorra algum erro.</returns>
        public Exception? Salvar_Copia(string sCaminho)
        {
            // Uses Remessa_ID from the last Carregar; if nothing was loaded, the empty identifier
            // is sent as is.
            try
            {
                Stored_Procedure objSP = new Stored_Procedure("sp_Negocios_Arquivo_CNAB_Conteudo");
                objSP.Adicionar_Parametro("@cnfi_pkey", SqlDbType.Char, this.Remessa_ID);
                myConexao.Carregar_Stored_Procedure(objSP);

                // A missing row and a null Arquivo column get the same informative message, so the
                // caller cannot tell them apart.
                if (objSP.Retorno_DataSet.Tables[0].Rows.Count == 0 || objSP.Retorno_DataSet.Tables[0].Rows[0]["Arquivo"] == DBNull.Value)
                    return new MensagemInformativa_Exception("O conteúdo deste arquivo não está gravado no sistema.");

                // Trailing zero bytes are removed before writing, so the saved copy can be shorter
                // than the stored content.
                byte[] bConteudo = Remover_Nulos_Fim((byte[])objSP.Retorno_DataSet.Tables[0].Rows[0]["Arquivo"]);
                // Any existing file at sCaminho is overwritten.
                File.WriteAllBytes(sCaminho, bConteudo);
                return null;
            }
            catch (Exception ex)
            {
                return ex;
            }
        }

        /// <summary>
        /// Remove os valores nulos (0x00) do final do conteudo.
        /// </summary>
        /// <param name="bConteudo">Conteudo armazenado no sistema.</param>
        /// <returns>Conteudo sem os nulos do final.</returns>
        public static byte[] Remover_Nulos_Fim(byte[]? bConteudo)
        {
            // A null input gives an empty array instead of throwing.
            if (bConteudo == null)
                return Array.Empty<byte>();
            // iFim is the length to keep and only ever shrinks from the end; zero bytes in the
            // middle are kept.
            int iFim = bConteudo.Length;
            // Example: {0x41, 0x00, 0x42, 0x00, 0x00} stops at iFim 3 and keeps {0x41, 0x00,
            // 0x42}; an all-zero array ends at 0 and gives an empty array.
            while (iFim > 0 && bConteudo[iFim - 1] == 0)
                iFim--;
            // When nothing is trimmed, the same array instance is returned, not a copy.
            return iFim == bConteudo.Length ? bConteudo : bConteudo.Take(iFim).ToArray();
        }

        #endregion

        #region [ Item ]

        /// <summary>
        /// Itens (titulos) que fazem parte de um arquivo de remessa CNAB.
        /// </summary>
        public class Item
        {
            #region [ Propriedades ]

            /// <summary>
            /// Id do titulo financeiro.
            /// </summary>
            public int GridCol_ID { get; internal set; } = 0;
            /// <summary>
            /// Pkey do titulo financeiro.
            /// </summary>
            public string GridCol_Pkey { get; internal set; } = string.Empty;
            /// <summary>
            /// Referencia (numero) do documento ou nosso numero.
            /// </summary>
            public string GridCol_Documento { get; internal set; } = string.Empty;
            /// <summary>
            /// Cliente/pagador.
            /// </summary>
            public string GridCol_Cliente { get; internal set; } = string.Empty;
            /// <summary>
            /// Data de vencimento.
            /// </summary>
            public DateTime GridCol_Vencimento { get; internal set; } = DateTime.MinValue;
            /// <summary>
            /// Valor do titulo.
            /// </summary>
            public decimal GridCol_Valor { get; internal set; } = 0;
            /// <summary>
            /// Codigo da ocorrencia no banco.
            /// </summary>
            public string GridCol_Retorno_Banco { get; internal set; } = string.Empty;
            /// <summary>
            /// Descricao da ocorrencia no banco.
            /// </summary>
            public string GridCol_Ocorrencia { get; internal set; } = string.Empty;
            /// <summary>
            /// Data do pagamento (quando o arquivo e de retorno).
            /// </summary>
            public DateTime? GridCol_Data_Pagamento { get; internal set; } = null;
            /// <summary>
            /// Valor pago/creditado (quando o arquivo e de retorno).
            /// </summary>
            public decimal? GridCol_Valor_Pago { get; internal set; } = null;
            /// <summary>
            /// Juros cobrado/creditado (quando o arquivo e de retorno).
            /// </summary>
            public decimal? GridCol_Juros { get; internal set; } = null;
            /// <summary>
            /// Multa cobrada/creditada (quando o arquivo e de retorno).
            /// </summary>
            public decimal? GridCol_Multa { get; internal set; } = null;
            /// <summary>
            /// Codigo do banco (Itaú = 341, Bradesco = 237).
            /// </summary>
            public string GridCol_Codigo_Banco { get; internal set; } = string.Empty;

            #endregion
        }

        #endregion
    }
}
