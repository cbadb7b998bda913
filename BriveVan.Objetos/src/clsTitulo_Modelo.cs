/*
 * Stores a template for payable or receivable titles through stored procedures. Carregar reads a
 * header row and its cost-centre split rows. Salvar writes the header and the splits in one
 * transaction, and Excluir deletes by key. While loading, the IDs of the stored split centres are
 * kept in myRateio_Gravado. Salvar compares the current list against that set to decide which
 * split rows to delete, so removed splits are only deleted after a Carregar or an earlier Salvar
 * on the same object. A blank Pkey means the record is new, and every failure is passed through
 * Erros.Traduzir_Erro.
 */
using CALTARIX.Exceptions;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;

namespace BriveVan.Objetos
{
    public class clsTitulo_Modelo : ClasseBase
    {
        /// <summary>
        /// Salvar tests only for "P". Any other Natureza is handled as receivable when choosing
        /// between the client and supplier keys.
        /// </summary>
        public const string cntNatureza_Pagar = "P";
        public const string cntNatureza_Receber = "R";
        /// <summary>
        /// Values for Vencimento_Tipo. "D" is the default, and Carregar also uses it when the
        /// stored column is blank.
        /// </summary>
        public const string cntVencimento_Dia_Fixo = "D";
        public const string cntVencimento_Dia_Util = "U";

        public string Pkey { get; set; } = string.Empty;
        public string Natureza { get; set; } = cntNatureza_Pagar;
        public string Fornecedor_ID { get; set; } = string.Empty;
        public string Cliente_ID { get; set; } = string.Empty;
        public string Descricao { get; set; } = string.Empty;
        public string Documento { get; set; } = string.Empty;
        public string Banco_Portador_ID { get; set; } = string.Empty;
        public string Banco_Baixa_ID { get; set; } = string.Empty;
        public string Conta_Fluxo_Caixa_ID { get; set; } = string.Empty;
        public string Tipo_Pagamento_ID { get; set; } = string.Empty;
        public string Carteira_ID { get; set; } = string.Empty;
        public int Emissao_Dia { get; set; }
        /// <summary>
        /// The default of 10 holds only for unsaved objects; Carregar puts 0 here when the column
        /// is null.
        /// </summary>
        public int Vencimento_Dia { get; set; } = 10;
        public string Vencimento_Tipo { get; set; } = cntVencimento_Dia_Fixo;
        public bool Vencimento_Prorrogar { get; set; }
        public decimal Valor { get; set; }
        public string Filial_ID { get; set; } = string.Empty;

        public List<clsCentro_Custo_Receita_Rateio> Centros_Custo_Rateio { get; set; } = new List<clsCentro_Custo_Receita_Rateio>();

        /// <summary>
        /// Centre IDs currently believed to be stored for this title. It is rebuilt by
        /// _Carregar_Campos and replaced after each committed Salvar, which deletes any ID found
        /// here but missing from the current list.
        /// </summary>
        private HashSet<string> myRateio_Gravado = new HashSet<string>();

        public clsTitulo_Modelo(clsSessao objSessao) : base(objSessao) { }

        public clsTitulo_Modelo(clsSessao objSessao, string @sString_Conexao) : base(objSessao, @sString_Conexao) { }

        public clsTitulo_Modelo(clsSessao objSessao, CALTARIX.ConexaoSqlClient objConexao) : base(objSessao, objConexao) { }

        /// <summary>
        /// Returns false and leaves the fields untouched when no row matches. A blank Pkey throws a
        /// translated error, and a Pkey that is not GUID text makes new Guid throw before the try.
        /// </summary>
        public bool Carregar()
        {
            if (string.IsNullOrWhiteSpace(Pkey))
            {
                throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception(nameof(Pkey)));
            }

            var objSP = new CALTARIX.Stored_Procedure("sp_clsTitulo_Modelo_Carregar_ID");
            objSP.Adicionar_Parametro("@prac_pkey", SqlDbType.UniqueIdentifier, new Guid(Pkey), false);

            try
            {
                // The DataSet mode is needed because _Carregar_Campos reads the header from
                // Tables[0] and the splits from Tables[1].
                myConexao.Carregar_Stored_Procedure(objSP, CALTARIX.ConexaoSqlClient.eTipo_Retorno_SP.DataSet);
            }
            catch (Exception erro)
            {
                throw Erros.Traduzir_Erro(erro);
            }

            bool bRetorno = objSP.Retorno_DataSet.Tables[0].Rows.Count > 0;
            if (bRetorno)
            {
                _Carregar_Campos(objSP.Retorno_DataSet);
            }

            objSP.Retorno_DataSet.Dispose();
            return bRetorno;
        }

        /// <summary>
        /// Only the first header row is read. Null foreign keys become empty strings, which
        /// _Ou_Nulo turns back into DBNull on save.
        /// </summary>
        private void _Carregar_Campos(DataSet dsQry)
        {
            var oRw = dsQry.Tables[0].Rows[0];

            myCarregado = true;

            Pkey = oRw["prac_pkey"].ToString();
            Natureza = oRw["prac_tipo"].ToString().Trim();
            Cliente_ID = oRw["prac_cust_fkey"] == DBNull.Value ? string.Empty : oRw["prac_cust_fkey"].ToString().Trim();
            Fornecedor_ID = oRw["prac_dist_fkey"] == DBNull.Value ? string.Empty : oRw["prac_dist_fkey"].ToString().Trim();
            Descricao = oRw["prac_desc"].ToString().Trim();
            Documento = oRw["prac_docu_numb"].ToString().Trim();
            Banco_Portador_ID = oRw["prac_portador_bank_fkey"] == DBNull.Value ? string.Empty : oRw["prac_portador_bank_fkey"].ToString().Trim();
            Banco_Baixa_ID = oRw["prac_baixa_bank_fkey"] == DBNull.Value ? string.Empty : oRw["prac_baixa_bank_fkey"].ToString().Trim();
            Conta_Fluxo_Caixa_ID = oRw["prac_cafl_fkey"].ToString().Trim();
            Tipo_Pagamento_ID = oRw["prac_acpa_fkey"] == DBNull.Value ? string.Empty : oRw["prac_acpa_fkey"].ToString();
            Carteira_ID = oRw["prac_acpo_fkey"] == DBNull.Value ? string.Empty : oRw["prac_acpo_fkey"].ToString();
            // Null day counts load as 0.
            Emissao_Dia = oRw["prac_emissao_dias"] == DBNull.Value ? 0 : Convert.ToInt32(oRw["prac_emissao_dias"]);
            Vencimento_Dia = oRw["prac_vencto_dias"] == DBNull.Value ? 0 : Convert.ToInt32(oRw["prac_vencto_dias"]);
            // A blank or space-padded type falls back to the fixed-day value.
            Vencimento_Tipo = oRw["prac_vencto_dias_tipo"].ToString().Trim().Length == 0 ? cntVencimento_Dia_Fixo : oRw["prac_vencto_dias_tipo"].ToString().Trim();
            // A null flag is read as false.
            Vencimento_Prorrogar = oRw["prac_vencto_util"] != DBNull.Value && Convert.ToBoolean(oRw["prac_vencto_util"]);
            Valor = oRw["prac_valor"] == DBNull.Value ? 0m : Convert.ToDecimal(oRw["prac_valor"]);
            Filial_ID = oRw["prac_site"].ToString().Trim();

            // Both the list and the set are replaced, not appended to, so loading twice does not
            // duplicate splits.
            Centros_Custo_Rateio = new List<clsCentro_Custo_Receita_Rateio>();
            myRateio_Gravado = new HashSet<string>();

            foreach (DataRow oRwRateio in dsQry.Tables[1].Rows)
            {
                string sCentroAnalise = oRwRateio["praa_acco_fkey"].ToString().Trim();
                var objRateio = new clsCentro_Custo_Receita_Rateio();
                // Only the ID is set on the centre object; none of its other data is loaded here.
                objRateio.Centro_Custo_Receita = new clsCentro_Custo_Receita(mySessao, myConexao) { ID = sCentroAnalise };
                objRateio.Percentual_Rateio = Convert.ToDecimal(oRwRateio["praa_percent"]);
                Centros_Custo_Rateio.Add(objRateio);
                myRateio_Gravado.Add(sCentroAnalise);
            }
        }

        /// <summary>
        /// Inserts when Pkey is blank and updates otherwise. The header, the split writes and the
        /// split deletions all share one transaction, so a failure anywhere undoes all of them.
        /// </summary>
        public void Salvar()
        {
            bool bNovo = string.IsNullOrWhiteSpace(Pkey);

            try
            {
                myConexao.Transacao_Begin();

                CALTARIX.Stored_Procedure objSP;
                if (bNovo)
                {
                    objSP = new CALTARIX.Stored_Procedure("sp_clsTitulo_Modelo_Inserir");
                    // The new key comes back through this return parameter and is read after
                    // execution.
                    objSP.Adicionar_Parametro_Retorno("@chave", SqlDbType.UniqueIdentifier);
                }
                else
                {
                    objSP = new CALTARIX.Stored_Procedure("sp_clsTitulo_Modelo_Atualizar");
                    objSP.Adicionar_Parametro("@prac_pkey", SqlDbType.UniqueIdentifier, new Guid(Pkey), false);
                }

                // Only one party key is sent. For "P" the client key goes as null, otherwise the
                // supplier key does, so changing Natureza on an update clears the other side.
                bool bPagar = Natureza == cntNatureza_Pagar;

                objSP.Adicionar_Parametro("@prac_tipo", SqlDbType.Char, Natureza, false);
                objSP.Adicionar_Parametro("@prac_cust_fkey", SqlDbType.Char, bPagar ? DBNull.Value : _Ou_Nulo(Cliente_ID), false);
                objSP.Adicionar_Parametro("@prac_dist_fkey", SqlDbType.Char, bPagar ? _Ou_Nulo(Fornecedor_ID) : DBNull.Value, false);
                objSP.Adicionar_Parametro("@prac_desc", SqlDbType.VarChar, Descricao.Trim(), false);
                objSP.Adicionar_Parametro("@prac_docu_numb", SqlDbType.VarChar, Documento.Trim(), false);
                objSP.Adicionar_Parametro("@prac_portador_bank_fkey", SqlDbType.Char, _Ou_Nulo(Banco_Portador_ID), false);
                objSP.Adicionar_Parametro("@prac_baixa_bank_fkey", SqlDbType.Char, _Ou_Nulo(Banco_Baixa_ID), false);
                // These keys are sent as they are, without the blank-to-null conversion used for
                // the optional keys.
                objSP.Adicionar_Parametro("@prac_cafl_fkey", SqlDbType.Char, Conta_Fluxo_Caixa_ID, false);
                objSP.Adicionar_Parametro("@prac_acpa_fkey", SqlDbType.Char, _Ou_Nulo(Tipo_Pagamento_ID), false);
                objSP.Adicionar_Parametro("@prac_acpo_fkey", SqlDbType.Char, _Ou_Nulo(Carteira_ID), false);
                // TinyInt columns hold 0 to 255, so the day counts must fit that range.
                objSP.Adicionar_Parametro("@prac_emissao_dias", SqlDbType.TinyInt, Emissao_Dia, false);
                objSP.Adicionar_Parametro("@prac_vencto_dias", SqlDbType.TinyInt, Vencimento_Dia, false);
                objSP.Adicionar_Parametro("@prac_vencto_dias_tipo", SqlDbType.Char, Vencimento_Tipo, false);
                objSP.Adicionar_Parametro("@prac_vencto_util", SqlDbType.Bit, Vencimento_Prorrogar, false);
                objSP.Adicionar_Parametro("@prac_valor", SqlDbType.Money, Valor, false);
                objSP.Adicionar_Parametro("@prac_site", SqlDbType.VarChar, Filial_ID, false);

                myConexao.Executar_Stored_Procedure(objSP);

                if (bNovo)
                {
                    // Pkey is set before the split loop because each split row is written against
                    // this key.
                    Pkey = objSP.Retorno_Valor.ToString();
                }

                // Collects the centres written in this save. It is used both to skip duplicates
                // and to find stored centres that were removed.
                var hAtuais = new HashSet<string>();

                foreach (clsCentro_Custo_Receita_Rateio objRateio in Centros_Custo_Rateio)
                {
                    // Centres with a blank or whitespace ID are skipped and count as absent, so a
                    // previously stored centre whose entry is now blank gets deleted.
                    string sCentroAnalise = objRateio.ID.Trim();
                    if (sCentroAnalise.Length == 0)
                    {
                        continue;
                    }

                    // The first occurrence wins. For a list of A 60, B 40, A 10, only A 60 and B
                    // 40 are written.
                    if (!hAtuais.Add(sCentroAnalise))
                    {
                        continue;
                    }

                    // Every current centre is sent, whether or not it was already stored.
                    var objSPRateio = new CALTARIX.Stored_Procedure("sp_clsTitulo_Modelo_Rateio_Gravar");
                    objSPRateio.Adicionar_Parametro("@prac_pkey", SqlDbType.UniqueIdentifier, new Guid(Pkey), false);
                    objSPRateio.Adicionar_Parametro("@praa_acco_fkey", SqlDbType.Char, sCentroAnalise, false);
                    objSPRateio.Adicionar_Parametro("@praa_percent", SqlDbType.Decimal, objRateio.Percentual_Rateio, false);
                    myConexao.Executar_Stored_Procedure(objSPRateio);
                }

                // For example, with {A, B} stored and a current list of B and C, Gravar runs for B
                // and C and Excluir runs for A.
                foreach (string sCentroAnalise in myRateio_Gravado.Where(x => !hAtuais.Contains(x)))
                {
                    var objSPRateio = new CALTARIX.Stored_Procedure("sp_clsTitulo_Modelo_Rateio_Excluir");
                    objSPRateio.Adicionar_Parametro("@prac_pkey", SqlDbType.UniqueIdentifier, new Guid(Pkey), false);
                    objSPRateio.Adicionar_Parametro("@praa_acco_fkey", SqlDbType.Char, sCentroAnalise, false);
                    myConexao.Executar_Stored_Procedure(objSPRateio);
                }

                myConexao.Transacao_Commit(false);

                // The set is replaced only after the commit, so a failed save keeps the old set
                // and a retry still deletes the right centres.
                myRateio_Gravado = hAtuais;
                myCarregado = true;
            }
            catch (Exception erro)
            {
                // A new record gets its Pkey cleared so a retry inserts again rather than updating
                // a key that was rolled back.
                myConexao.Transacao_Rollback();
                if (bNovo)
                {
                    Pkey = string.Empty;
                }
                throw Erros.Traduzir_Erro(erro);
            }
        }

        /// <summary>
        /// Deletes by key with a single procedure call and no transaction. The object's fields,
        /// including Pkey, are left as they were.
        /// </summary>
        public void Excluir()
        {
            if (string.IsNullOrWhiteSpace(Pkey))
            {
                throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception(nameof(Pkey)));
            }

            var objSP = new CALTARIX.Stored_Procedure("sp_clsTitulo_Modelo_Excluir");
            objSP.Adicionar_Parametro("@prac_pkey", SqlDbType.UniqueIdentifier, new Guid(Pkey), false);

            try
            {
                myConexao.Executar_Stored_Procedure(objSP);
            }
            catch (Exception erro)
            {
                throw Erros.Traduzir_Erro(erro);
            }
        }

        /// <summary>
        /// Blank or whitespace keys become DBNull; any other value is passed on unchanged and
        /// untrimmed.
        /// </summary>
        private static object _Ou_Nulo(string @sChave)
        {
            return !string.IsNullOrWhiteSpace(@sChave) ? (object)@sChave : DBNull.Value;
        }
    }
}
