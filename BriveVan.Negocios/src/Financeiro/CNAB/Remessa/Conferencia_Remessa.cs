/*
 * Rebuilds a stored CNAB remittance file with today's generator for the same titles and compares
 * the two texts line by line. Carregar_Remessas lists the remittances that can be checked.
 * Conferir loads the stored file and its titles, and gets a generator for the bank and layout from
 * Geradores_Remessa. It puts the titles in file order, runs Validar and then Montar, and fills the
 * counters and Diferencas that Resumo reports. The line splitting and the position ranges are done
 * by the private helpers.
 */
using CALTARIX;
using CALTARIX.Exceptions;
using BriveVan.Objetos;
using BriveVan.Objetos.CNAB;

using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Text;

namespace BriveVan.Negocios.Financeiro.CNAB.Remessa
{
    /// <summary>
    /// Confere o arquivo gravado de uma remessa contra o que o gerador monta hoje, pros mesmos titulos,
    /// linha a linha. A montagem roda como Conferencia.
    /// </summary>
    public class Conferencia_Remessa : ClasseBaseConexao
    {
        /// <summary>
        /// Set early in Conferir, right after the header row is read, so it holds the stored date
        /// even when a later check returns an error.
        /// </summary>
        public DateTime Data_Remessa { get; private set; } = DateTime.MinValue;

        public int Titulos { get; private set; }

        public string Gerador { get; private set; } = string.Empty;

        /// <summary>
        /// Replaced by a new list on every Conferir that reaches the comparison, so results from
        /// one call are never mixed with the next.
        /// </summary>
        public List<Diferenca> Diferencas { get; private set; } = new List<Diferenca>();

        /// <summary>
        /// Linhas_Original, Linhas_Nova and Linhas_Iguais are only assigned after generation
        /// succeeds, so an early return leaves the values from the previous call.
        /// </summary>
        public int Linhas_Original { get; private set; }

        public int Linhas_Nova { get; private set; }

        public int Linhas_Iguais { get; private set; }

        /// <summary>
        /// Joins the counters into one sentence. Diferencas.Count plus Linhas_Iguais equals the
        /// larger of the two line counts.
        /// </summary>
        public string Resumo
        {
            get
            {
                return string.Format("Remessa de {0:dd/MM/yyyy HH:mm}, {1} título(s), gerador {2}: ", Data_Remessa, this.Titulos, this.Gerador) +
                       string.Format("{0} linha(s) no arquivo gravado, {1} no gerado agora, ", Linhas_Original, this.Linhas_Nova) +
                       string.Format("{0} iguais e {1} diferente(s).", this.Linhas_Iguais, this.Diferencas.Count);
            }
        }

        #region [ CONSTRUTORES ]

        public Conferencia_Remessa(clsSessao objSessao) : base(objSessao) { }

        public Conferencia_Remessa(clsSessao objSessao, string sString_Conexao) : base(objSessao, sString_Conexao) { }

        public Conferencia_Remessa(clsSessao objSessao, ConexaoSqlClient objConexao) : base(objSessao, objConexao) { }

        #endregion [ CONSTRUTORES ]


        /// <summary>
        /// As remessas de uma conta que tem o arquivo guardado.
        /// </summary>
        public static DataTable Carregar_Remessas(ConexaoSqlClient objConexao, int iConta_ID)
        {
            // Static and uses the connection it is given. Only the first result table is returned.
            Stored_Procedure objStoredProcedure = new Stored_Procedure("sp_Negocios_Remessa_Cobranca_Conferencia_Remessas");
            objStoredProcedure.Adicionar_Parametro("@bacc_id", SqlDbType.Int, iConta_ID, false);

            objConexao.Carregar_Stored_Procedure(objStoredProcedure);
            return objStoredProcedure.Retorno_DataSet.Tables[0];
        }


        /// <summary>
        /// Refaz a remessa nova e aponta onde diverge do arquivo gravado.
        /// Devolve a excecao quando nao ha como conferir (gerador que ainda nao existe para o layout,
        /// titulo que nao fecha, parametro que falta).
        /// </summary>
        public Exception Conferir(string sRemessa_ID)
        {
            try
            {
                // Errors are returned, not thrown; null means the comparison ran.
                if (this.myConexao == null || this.myConexao.Estado_Conexao != ConnectionState.Open)
                    return new MensagemInformativa_Exception("Não há conexão aberta para a conferência.");

                Stored_Procedure objStoredProcedure = new Stored_Procedure("sp_Negocios_Remessa_Cobranca_Conferencia_Carregar");
                objStoredProcedure.Adicionar_Parametro("@cnfi_pkey", SqlDbType.Char, sRemessa_ID, false);

                this.myConexao.Carregar_Stored_Procedure(objStoredProcedure);

                // A header row that exists but has a null Arquivo is treated the same as no row at
                // all.
                if (objStoredProcedure.Retorno_DataSet.Tables[0].Rows.Count == 0 || objStoredProcedure.Retorno_DataSet.Tables[0].Rows[0]["Arquivo"] == DBNull.Value)
                    return new MensagemInformativa_Exception("A remessa não foi localizada, ou não tem o arquivo gravado.");

                DataRow objCabecalho = objStoredProcedure.Retorno_DataSet.Tables[0].Rows[0];

                this.Data_Remessa = Convert.ToDateTime(objCabecalho["Data"]);

                int iConta_ID = Convert.ToInt32(objCabecalho["Conta_ID"]);
                // A null sequence number becomes 0 and is passed to the generator as the file
                // sequence.
                long lSequencial_Arquivo = objCabecalho["Sequencial"] == DBNull.Value ? 0 : Convert.ToInt64(objCabecalho["Sequencial"]);

                // The stored bytes are decoded with code page 1252 before splitting, so the
                // comparison is against the same characters the file holds.
                List<string> listOriginal = _Linhas(Encoding.GetEncoding(1252).GetString((byte[])objCabecalho["Arquivo"]));

                // The second result table holds the titles. Their IDs go as strings to
                // Carregar_Titulos.
                List<string> listTitulo_ID = objStoredProcedure.Retorno_DataSet.Tables[1].Rows.Cast<DataRow>()
                                                                                             .Select(x => x["ID"].ToString()).ToList();

                //o valor que cada titulo levou na remessa
                Dictionary<int, decimal> dicValorRemessa = new Dictionary<int, decimal>();
                // Maps title ID to the value stored with this remittance. If an ID is repeated,
                // the last row wins.
                foreach (DataRow drTitulo in objStoredProcedure.Retorno_DataSet.Tables[1].Rows)
                    dicValorRemessa[Convert.ToInt32(drTitulo["ID"])] = Convert.ToDecimal(drTitulo["Valor"]);

                // At least two lines are needed, because the second line's length picks the layout
                // below.
                if (listOriginal.Count < 2)
                    return new MensagemInformativa_Exception("O arquivo gravado da remessa está vazio ou incompleto.");

                if (listTitulo_ID.Count == 0)
                    return new MensagemInformativa_Exception("A remessa não tem títulos registrados.");

                Remessa_Cobranca objRemessa = new Remessa_Cobranca(this.mySessao, this.myConexao);

                Exception emErro = objRemessa.Carregar_Titulos(listTitulo_ID);
                if (emErro != null)
                    return emErro;

                emErro = objRemessa.Definir_Conta(iConta_ID);
                if (emErro != null)
                    return emErro;

                // Only an exact length of 240 gives "240". Any other length, for example 400 or
                // 444 characters, maps to "400".
                string sTipo_CNAB = listOriginal[1].Length == 240 ? "240" : "400";
                IGerador_Remessa objGerador = Geradores_Remessa.Pegar(objRemessa.Banco_Codigo, sTipo_CNAB);

                if (objGerador == null)
                    return new MensagemInformativa_Exception("O banco " + objRemessa.Banco_Codigo + " no layout " + sTipo_CNAB + " ainda não tem gerador nesta versão. Não há o que conferir.");

                // For example "756/240". Shown in Resumo.
                this.Gerador = objRemessa.Banco_Codigo + "/" + sTipo_CNAB;
                this.Titulos = objRemessa.Titulos.Count;

                //os titulos na ordem em que aparecem no arquivo gravado
                string sTexto_Original = string.Join("\n", listOriginal);
                // Each title is placed by where its key or document number first occurs in the
                // stored text. LINQ OrderBy is stable, so titles that are not found (int.MaxValue)
                // keep their loaded order at the end.
                List<Titulo_Remessa> listTitulos = objRemessa.Titulos.Select(x => new { Titulo = x, Posicao = _Posicao(sTexto_Original, x) })
                                                                     .OrderBy(x => x.Posicao).Select(x => x.Titulo).ToList();

                //nos geradores que encapsulam as classes de arquivo o titulo vai com o valor de emissao;
                //nos demais, com o valor gravado na remessa
                bool bCorrespondente = objGerador is Gerador_Classe_Conector;

                // This value reaches the generator. Gerador_Classe_Conector.Montar copies
                // GridCol_Valor into the title's Valor_Emissao. A title missing from
                // dicValorRemessa also falls back to Valor_Emissao.
                foreach (Titulo_Remessa objTitulo in listTitulos)
                    objTitulo.GridCol_Valor = bCorrespondente || !dicValorRemessa.TryGetValue(objTitulo.ID, out decimal dValor) ? objTitulo.Valor_Emissao : dValor;

                // Date and sequence come from the stored file so the header lines can match.
                // Conferencia = true lets generators skip checks that only make sense when
                // creating a new file.
                Contexto_Remessa objContexto = new Contexto_Remessa
                {
                    Sessao = this.mySessao,
                    Conexao = this.myConexao,
                    Conta = objRemessa.Conta,
                    Banco_Codigo = objRemessa.Banco_Codigo,
                    Tipo_CNAB = sTipo_CNAB,
                    Parametros = objRemessa.Parametros,
                    Titulos = listTitulos,
                    Data_Geracao = this.Data_Remessa,
                    Sequencial_Arquivo = lSequencial_Arquivo,
                    Conferencia = true
                };

                // Validar runs before Montar, as in normal generation, so parameter problems come
                // back as a message instead of a half-built file.
                emErro = objGerador.Validar(objContexto);
                if (emErro != null)
                    return emErro;

                List<string> listNova = _Linhas(objGerador.Montar(objContexto));

                this.Linhas_Original = listOriginal.Count;
                this.Linhas_Nova = listNova.Count;

                Diferencas = new List<Diferenca>();
                this.Linhas_Iguais = 0;

                for (int iPosicao = 0; iPosicao < Math.Max(listOriginal.Count, listNova.Count); iPosicao++)
                {
                    string sLinha_Original = iPosicao < listOriginal.Count ? listOriginal[iPosicao] : string.Empty;
                    string sLinha_Nova = iPosicao < listNova.Count ? listNova[iPosicao] : string.Empty;

                    if (sLinha_Original == sLinha_Nova)
                    {
                        this.Linhas_Iguais++;
                        continue;
                    }

                    Diferencas.Add(new Diferenca
                    {
                        GridCol_Linha = iPosicao + 1,
                        GridCol_Posicoes = _Posicoes(sLinha_Original, sLinha_Nova),
                        GridCol_Original = sLinha_Original,
                        GridCol_Nova = sLinha_Nova
                    });
                }

                return null;
            }
            catch (Exception ex)
            {
                return ex;
            }
        }


        /// <summary>
        /// Strips trailing NULs, turns CRLF into LF, splits on LF, and drops trailing lines made
        /// only of NUL, space or CR. A null or empty text gives an empty list.
        /// </summary>
        private static List<string> _Linhas(string sTexto)
        {
            List<string> list = (sTexto ?? string.Empty).TrimEnd('\0').Replace("\r\n", "\n").Split('\n').ToList();

            while (list.Count > 0 && list[list.Count - 1].Trim(new char[] { '\0', ' ', '\r' }).Length == 0)
                list.RemoveAt(list.Count - 1);

            return list;
        }


        /// <summary>
        /// Onde o titulo aparece no arquivo gravado — pela chave do titulo ou, quando nao a acha,
        /// pelo numero do documento. Os que nao aparecem vao pro fim.
        /// </summary>
        private static int _Posicao(string sTexto, Titulo_Remessa objTitulo)
        {
            // The key is searched first, ordinal and trimmed. The document number is the fallback,
            // and the first occurrence anywhere in the joined text counts.
            int iPosicao = string.IsNullOrWhiteSpace(objTitulo.Pkey) ? -1 : sTexto.IndexOf(objTitulo.Pkey.Trim(), StringComparison.Ordinal);

            if (iPosicao < 0 && !string.IsNullOrWhiteSpace(objTitulo.GridCol_Documento))
                iPosicao = sTexto.IndexOf(objTitulo.GridCol_Documento.Trim(), StringComparison.Ordinal);

            return iPosicao < 0 ? int.MaxValue : iPosicao;
        }


        /// <summary>
        /// As posicoes (a partir de 1) em que as duas linhas diferem, "4-18" quando o trecho e continuo.
        /// </summary>
        private static string _Posicoes(string sOriginal, string sNova)
        {
            List<string> list = new List<string>();
            int iInicio = -1;

            // The loop runs one step past the longer length, at iPosicao == iTamanho, which is
            // never a difference. That step closes a run reaching the end of the line.
            for (int iPosicao = 0, iTamanho = Math.Max(sOriginal.Length, sNova.Length); iPosicao <= iTamanho; iPosicao++)
            {
                // Positions beyond the shorter line count as different.
                bool bDiferente = iPosicao < iTamanho && (iPosicao >= sOriginal.Length || iPosicao >= sNova.Length || sOriginal[iPosicao] != sNova[iPosicao]);

                if (bDiferente && iInicio < 0)
                    iInicio = iPosicao;
                else if (!bDiferente && iInicio >= 0)
                {
                    // Trace "ABCDE" against "AXYDEF": positions 1-2 differ, closed at 3, giving
                    // "2-3". Position 5 exists only in the new line and is closed by the extra
                    // step at 6, giving "6". The result is "2-3, 6".
                    list.Add(iInicio + 1 == iPosicao ? (iPosicao).ToString() : string.Format("{0}-{1}", iInicio + 1, iPosicao));
                    iInicio = -1;
                }
            }

            return string.Join(", ", list);
        }


        /// <summary>
        /// One line that differs. GridCol_Linha is 1-based, and a side with no line at that
        /// position holds an empty string.
        /// </summary>
        public class Diferenca
        {
            /// <summary>
            /// Set from the loop index plus one.
            /// </summary>
            public int GridCol_Linha { get; internal set; }

            public string GridCol_Posicoes { get; internal set; } = string.Empty;

            public string GridCol_Original { get; internal set; } = string.Empty;

            public string GridCol_Nova { get; internal set; } = string.Empty;
        }
    }
}
