/*
 * Checks and saves the import declaration (DI) with its additions, and the export data, of one
 * item of an own-issued invoice, all through stored procedures. Each public Salvar or Remover
 * method first runs _Conferir_Regra (invoice editable and item key present), then, when saving,
 * the matching Conferir method, and only then hands a delegate to _Executar. _Executar runs that
 * delegate on a new connection in one transaction: it commits when the delegate returns null and
 * rolls back when it returns or throws an exception. Failures come back as returned exceptions,
 * not thrown ones.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using CALTARIX;
using CALTARIX.Exceptions;
using BriveVan.Global;

namespace BriveVan.Negocios.DFe.Nota_Fiscal_Propria
{
    /// <summary>
    /// Dados de comércio exterior (declaração de importação e exportação) do item da NF-e própria.
    /// </summary>
    public static class Nota_Fiscal_Propria_Item_Comercio_Exterior
    {
        /// <summary>
        /// Holds a DI as entered on screen. Null members mean "not filled" and are rejected by
        /// Conferir_DI.
        /// </summary>
        public class DI
        {
            /// <summary>
            /// When null, Salvar_DI sends DBNull as the key. After a save it holds the key returned
            /// by the procedure, so the next save of the same object sends that key.
            /// </summary>
            public Guid? Pkey { get; set; }
            public string Numero { get; set; } = string.Empty;
            public DateTime? Data_Registro { get; set; }
            public string Exportador { get; set; } = string.Empty;
            public DateTime? Data_Desembaraco { get; set; }
            public string UF_Desembaraco { get; set; } = string.Empty;
            public string Local_Desembaraco { get; set; } = string.Empty;
            /// <summary>
            /// The value 1 is the case the validation message calls maritime, and it requires AFRMM
            /// greater than zero.
            /// </summary>
            public int? Via_Transporte { get; set; }
            public decimal AFRMM { get; set; } = 0;
            /// <summary>
            /// The values 2 and 3 require Adquirente_CNPJ and Adquirente_UF. For any other value,
            /// both are saved as empty strings even when filled.
            /// </summary>
            public int? Forma_Importacao { get; set; }
            public string Adquirente_CNPJ { get; set; } = string.Empty;
            public string Adquirente_UF { get; set; } = string.Empty;
            /// <summary>
            /// Must hold at least one addition. List order sets the sequence sent for each one: 1,
            /// 2, 3 and so on.
            /// </summary>
            public List<Adicao> Adicoes { get; set; } = new List<Adicao>();
        }

        public class Adicao
        {
            /// <summary>
            /// Accepted range is 0 to 999. The message treats 0 as "inexistente".
            /// </summary>
            public int Numero { get; set; }
            public string Fabricante { get; set; } = string.Empty;
            public decimal Desconto { get; set; } = 0;
            public string Drawback { get; set; } = string.Empty;
        }

        /// <summary>
        /// Needs Drawback or Registro. When Registro is filled, it also needs a 44-character Chave
        /// and a nonzero Quantidade.
        /// </summary>
        public class Exportacao
        {
            /// <summary>
            /// Informado na alteração, vazio na inclusão.
            /// </summary>
            public int? ID { get; set; }
            public string Drawback { get; set; } = string.Empty;
            public string Registro { get; set; } = string.Empty;
            public string Chave { get; set; } = string.Empty;
            public decimal Quantidade { get; set; } = 0;
        }

        /// <summary>
        /// Returned when the loaded invoice is not editable, and also when a save procedure reports
        /// that it changed nothing.
        /// </summary>
        private const string cntNota_Travada = "A nota fiscal não pode ser alterada: ela já foi autorizada, foi cancelada ou não está numa situação que permita alteração.";

        /// <summary>
        /// Collects every problem instead of stopping at the first one, and checks lengths after
        /// trimming. Returns null when the DI is valid, otherwise one exception that lists all
        /// problems.
        /// </summary>
        public static Exception Conferir_DI(DI objDI)
        {
            if (objDI == null)
                return new MensagemInformativa_Exception("A declaração de importação não foi informada.");

            List<string> lstProblemas = new List<string>();
            string strNumero = (objDI.Numero ?? string.Empty).Trim();
            string strExportador = (objDI.Exportador ?? string.Empty).Trim();
            string strLocal = (objDI.Local_Desembaraco ?? string.Empty).Trim();
            string strUF = (objDI.UF_Desembaraco ?? string.Empty).Trim();
            string strFabricante;

            // A null Numero was turned into an empty string above, so it fails here instead of
            // throwing.
            if (strNumero == string.Empty)
                lstProblemas.Add("O Número da DI/DSI/DA é obrigatório.");
            else if (strNumero.Length > 15)
                lstProblemas.Add("O Número da DI/DSI/DA tem no máximo 15 caracteres.");

            if (objDI.Data_Registro == null)
                lstProblemas.Add("A Data de Registro é obrigatória.");

            if (strExportador == string.Empty)
                lstProblemas.Add("O Código do Exportador é obrigatório.");
            else if (strExportador.Length > 60)
                lstProblemas.Add("O Código do Exportador tem no máximo 60 caracteres.");

            if (objDI.Data_Desembaraco == null)
                lstProblemas.Add("A Data do Desembaraço é obrigatória.");

            // Requires exactly two characters after trimming, so both an empty value and a longer
            // value get the "obrigatória" message.
            if (strUF.Length != 2)
                lstProblemas.Add("A UF do Desembaraço é obrigatória.");

            if (strLocal == string.Empty)
                lstProblemas.Add("A Cidade/Local do Desembaraço é obrigatória.");
            else if (strLocal.Length > 60)
                lstProblemas.Add("A Cidade/Local do Desembaraço tem no máximo 60 caracteres.");

            if (objDI.Via_Transporte == null)
                lstProblemas.Add("A Via de Transporte é obrigatória.");
            else if (objDI.Via_Transporte.Value == 1 && (objDI.AFRMM <= 0))
                lstProblemas.Add("O Valor da AFRMM deve ser informado no caso da via de transporte marítima.");

            if (objDI.AFRMM < 0)
                lstProblemas.Add("O Valor da AFRMM não pode ser negativo.");

            if (objDI.Forma_Importacao == null)
                lstProblemas.Add("A Forma de Importação é obrigatória.");
            else if (objDI.Forma_Importacao.Value == 2 || objDI.Forma_Importacao.Value == 3)
            {
                // Only digits are counted, so a CNPJ typed with punctuation (18 characters) still
                // passes as 14 digits.
                string strCNPJ = CALTARIX.Funcoes.Texto.Pegar_Numeros(objDI.Adquirente_CNPJ ?? string.Empty);

                if (strCNPJ == string.Empty)
                    lstProblemas.Add("O CNPJ do adquirente ou do encomendante é obrigatório quando a importação for por conta e ordem ou por encomenda.");
                else if (strCNPJ.Length != 14)
                    lstProblemas.Add("O CNPJ do adquirente ou do encomendante tem 14 dígitos.");

                // Checked only for forms 2 and 3, matching what Salvar_DI sends.
                if ((objDI.Adquirente_UF ?? string.Empty).Trim().Length != 2)
                    lstProblemas.Add("A UF do adquirente ou do encomendante é obrigatória quando a importação for por conta e ordem ou por encomenda.");
            }

            if (objDI.Adicoes == null || objDI.Adicoes.Count == 0)
                lstProblemas.Add("Adicione uma ou mais adições.");
            else
            {
                // Each addition is checked separately, so two additions with the same fault add
                // the same message twice.
                foreach (Adicao objAdicao in objDI.Adicoes)
                {
                    strFabricante = (objAdicao.Fabricante ?? string.Empty).Trim();

                    if (strFabricante == string.Empty)
                        lstProblemas.Add("O Código do Fabricante é obrigatório em todas as adições.");
                    else if (strFabricante.Length > 60)
                        lstProblemas.Add("O Código do Fabricante tem no máximo 60 caracteres.");

                    if (objAdicao.Numero < 0 || objAdicao.Numero > 999)
                        lstProblemas.Add("O Número da Adição deve estar entre 0 (inexistente) e 999.");

                    if (objAdicao.Desconto < 0)
                        lstProblemas.Add("O desconto da adição não pode ser negativo.");

                    if ((objAdicao.Drawback ?? string.Empty).Trim().Length > 11)
                        lstProblemas.Add("O Número do Drawback da adição tem no máximo 11 caracteres.");
                }
            }

            // Distinct merges the repeated per-addition messages. For example, three additions
            // without a manufacturer produce one line, not three.
            if (lstProblemas.Count > 0)
                return new MensagemInformativa_Exception("A declaração de importação não foi gravada:" + System.Environment.NewLine + System.Environment.NewLine + "- " + string.Join(System.Environment.NewLine + "- ", lstProblemas.Distinct()));

            return null;
        }

        /// <summary>
        /// Order matters: the editable check, then Conferir_DI, then the transaction. Because
        /// Conferir_DI passed, the .Value and .Trim() calls below find their values filled. The
        /// procedure saves the DI header, then each addition is inserted under the returned key.
        /// </summary>
        public static Exception Salvar_DI(Nota_Fiscal_Propria objNota, string sFiot_Pkey, DI objDI)
        {
            Exception exFalha = _Conferir_Regra(objNota, sFiot_Pkey);

            if (exFalha != null)
                return exFalha;

            exFalha = Conferir_DI(objDI);

            if (exFalha != null)
                return exFalha;

            return _Executar(delegate (ConexaoSqlClient objConexao)
            {
                Stored_Procedure spSalvar = new Stored_Procedure("sp_Negocios_Nota_Fiscal_Propria_Item_DI_Salvar");
                spSalvar.Adicionar_Parametro("@fiou_id", SqlDbType.Int, objNota.Cabecalho.Nota_Fiscal.ID, false);
                spSalvar.Adicionar_Parametro("@fiot_pkey", SqlDbType.Char, sFiot_Pkey.Trim(), false);
                // A null Pkey goes as DBNull, and the procedure's returned ftdi_pkey is used from
                // then on.
                spSalvar.Adicionar_Parametro("@ftdi_pkey", SqlDbType.UniqueIdentifier, (objDI.Pkey != null) ? (object)objDI.Pkey.Value : System.DBNull.Value, false);
                spSalvar.Adicionar_Parametro("@ftdi_numero_di", SqlDbType.VarChar, objDI.Numero.Trim(), false);
                // Only the date part is sent, so any time of day is dropped.
                spSalvar.Adicionar_Parametro("@ftdi_data_registro_di", SqlDbType.DateTime, objDI.Data_Registro.Value.Date, false);
                spSalvar.Adicionar_Parametro("@ftdi_codigo_exportador", SqlDbType.VarChar, objDI.Exportador.Trim(), false);
                spSalvar.Adicionar_Parametro("@ftdi_data_desembaraco", SqlDbType.DateTime, objDI.Data_Desembaraco.Value.Date, false);
                spSalvar.Adicionar_Parametro("@ftdi_uf_desembaraco", SqlDbType.Char, objDI.UF_Desembaraco.Trim().ToUpper(), false);
                spSalvar.Adicionar_Parametro("@ftdi_local_desembaraco", SqlDbType.VarChar, objDI.Local_Desembaraco.Trim(), false);
                spSalvar.Adicionar_Parametro("@ftdi_vtrdi_id", SqlDbType.Int, objDI.Via_Transporte.Value, false);
                spSalvar.Adicionar_Parametro("@ftdi_valor_AFRMM", SqlDbType.Decimal, objDI.AFRMM, false);
                spSalvar.Adicionar_Parametro("@ftdi_tipo_intermedio", SqlDbType.TinyInt, objDI.Forma_Importacao.Value, false);

                // Same rule as Conferir_DI. For any other form, stale acquirer data on the object
                // is not saved.
                bool blnTem_Adquirente = (objDI.Forma_Importacao.Value == 2) || (objDI.Forma_Importacao.Value == 3);
                spSalvar.Adicionar_Parametro("@ftdi_adquirente_cnpj", SqlDbType.VarChar, blnTem_Adquirente ? CALTARIX.Funcoes.Texto.Pegar_Numeros(objDI.Adquirente_CNPJ ?? string.Empty) : string.Empty, false);
                spSalvar.Adicionar_Parametro("@ftdi_adquirente_uf", SqlDbType.VarChar, blnTem_Adquirente ? (objDI.Adquirente_UF ?? string.Empty).Trim().ToUpper() : string.Empty, false);

                objConexao.Carregar_Stored_Procedure(spSalvar);

                DataRow drRetorno = spSalvar.Retorno_DataSet.Tables[0].Rows[0];

                // Returning an exception here makes _Executar roll back the whole transaction.
                if (Convert.ToInt32(drRetorno["Alterou"]) == 0)
                    return new MensagemInformativa_Exception(cntNota_Travada);

                Guid gDI = (Guid)drRetorno["ftdi_pkey"];
                int iSequencia = 0;

                // iSequencia counts from 1 in list order and is separate from the user-entered
                // Numero. Two additions both numbered 5 still get sequences 1 and 2.
                foreach (Adicao objAdicao in objDI.Adicoes)
                {
                    iSequencia++;

                    Stored_Procedure spInserir = new Stored_Procedure("sp_Negocios_Nota_Fiscal_Propria_Item_DI_Adicao_Inserir");
                    spInserir.Adicionar_Parametro("@ftdi_pkey", SqlDbType.UniqueIdentifier, gDI, false);
                    spInserir.Adicionar_Parametro("@diad_sequencial_adicao", SqlDbType.SmallInt, iSequencia, false);
                    spInserir.Adicionar_Parametro("@diad_numero_adicao", SqlDbType.SmallInt, objAdicao.Numero, false);
                    spInserir.Adicionar_Parametro("@diad_codigo_fabricante", SqlDbType.VarChar, objAdicao.Fabricante.Trim(), false);
                    spInserir.Adicionar_Parametro("@diad_valor_desconto", SqlDbType.Money, objAdicao.Desconto, false);
                    spInserir.Adicionar_Parametro("@diad_numero_drawback", SqlDbType.VarChar, (objAdicao.Drawback ?? string.Empty).Trim(), false);
                    objConexao.Executar_Stored_Procedure(spInserir);
                }   

                // Set only after every addition was inserted without a returned exception. The
                // commit happens afterwards, in _Executar.
                objDI.Pkey = gDI;
                return null;
            });
        }

        /// <summary>
        /// No DI validation is needed, only the editable and item checks. A zero "Removeu" covers
        /// both a locked invoice and a DI already gone, so the message names both.
        /// </summary>
        public static Exception Remover_DI(Nota_Fiscal_Propria objNota, string sFiot_Pkey, Guid gDI)
        {
            Exception exFalha = _Conferir_Regra(objNota, sFiot_Pkey);

            if (exFalha != null)
                return exFalha;

            return _Executar(delegate (ConexaoSqlClient objConexao)
            {
                Stored_Procedure sp = new Stored_Procedure("sp_Negocios_Nota_Fiscal_Propria_Item_DI_Remover");
                sp.Adicionar_Parametro("@fiou_id", SqlDbType.Int, objNota.Cabecalho.Nota_Fiscal.ID, false);
                sp.Adicionar_Parametro("@fiot_pkey", SqlDbType.Char, sFiot_Pkey.Trim(), false);
                sp.Adicionar_Parametro("@ftdi_pkey", SqlDbType.UniqueIdentifier, gDI, false);
                objConexao.Carregar_Stored_Procedure(sp);

                if (Convert.ToInt32(sp.Retorno_DataSet.Tables[0].Rows[0]["Removeu"]) == 0)
                    return new MensagemInformativa_Exception("A declaração de importação não foi removida: a nota não pode mais ser alterada ou a declaração já foi removida por outro usuário.");

                return null;
            });
        }

        /// <summary>
        /// Unlike Conferir_DI, messages are not deduplicated, which is fine here because each check
        /// runs once.
        /// </summary>
        public static Exception Conferir_Exportacao(Exportacao objExportacao)
        {
            if (objExportacao == null)
                return new MensagemInformativa_Exception("A informação de exportação não foi informada.");

            List<string> lstProblemas = new List<string>();
            string strDrawback = (objExportacao.Drawback ?? string.Empty).Trim();
            string strRegistro = (objExportacao.Registro ?? string.Empty).Trim();
            string strChave = (objExportacao.Chave ?? string.Empty).Trim();

            if (strDrawback == string.Empty && strRegistro == string.Empty)
                lstProblemas.Add("Ao menos uma das informações (Número do Drawback ou Número do Registro de Exportação) precisa ser preenchida.");

            if (strRegistro != string.Empty)
            {
                // A Quantidade of 0 fails here. A negative one passes this check but fails the one
                // at 500.
                if ((strChave.Length != 44) || (objExportacao.Quantidade == 0))
                    lstProblemas.Add("Se o Número do Registro de Exportação for preenchido, é obrigatório informar a Chave de Acesso e a Quantidade.");
            }

            if (strDrawback.Length > 11)
                lstProblemas.Add("O Número do Drawback tem no máximo 11 caracteres.");

            if (strRegistro.Length > 12)
                lstProblemas.Add("O Número do Registro de Exportação tem no máximo 12 caracteres.");

            // A Chave shorter than 44 is only rejected when Registro is filled. A longer one is
            // always rejected.
            if (strChave.Length > 44)
                lstProblemas.Add("A Chave de Acesso tem 44 posições.");

            if (objExportacao.Quantidade < 0)
                lstProblemas.Add("A quantidade exportada não pode ser negativa.");

            if (lstProblemas.Count > 0)
                return new MensagemInformativa_Exception("A informação de exportação não foi gravada:" + System.Environment.NewLine + System.Environment.NewLine + "- " + string.Join(System.Environment.NewLine + "- ", lstProblemas));

            return null;
        }

        /// <summary>
        /// Same order as Salvar_DI: editable check, validation, then the transaction. A null ID
        /// goes as DBNull and a filled ID goes as its value; the field's comment calls the first an
        /// inclusion and the second a change.
        /// </summary>
        public static Exception Salvar_Exportacao(Nota_Fiscal_Propria objNota, string sFiot_Pkey, Exportacao objExportacao)
        {
            Exception exFalha = _Conferir_Regra(objNota, sFiot_Pkey);

            if (exFalha != null)
                return exFalha;

            exFalha = Conferir_Exportacao(objExportacao);

            if (exFalha != null)
                return exFalha;

            return _Executar(delegate (ConexaoSqlClient objConexao)
            {
                Stored_Procedure sp = new Stored_Procedure("sp_Negocios_Nota_Fiscal_Propria_Item_Exportacao_Salvar");
                sp.Adicionar_Parametro("@fiou_id", SqlDbType.Int, objNota.Cabecalho.Nota_Fiscal.ID, false);
                sp.Adicionar_Parametro("@fiot_pkey", SqlDbType.Char, sFiot_Pkey.Trim(), false);
                // ID decides which row the procedure writes. It is sent as DBNull when not set.
                sp.Adicionar_Parametro("@itexp_id", SqlDbType.Int, (objExportacao.ID != null) ? (object)objExportacao.ID.Value : System.DBNull.Value, false);
                sp.Adicionar_Parametro("@itexp_numero_drawback", SqlDbType.VarChar, (objExportacao.Drawback ?? string.Empty).Trim(), false);
                sp.Adicionar_Parametro("@itexp_expor_indireta_numero_registro", SqlDbType.VarChar, (objExportacao.Registro ?? string.Empty).Trim(), false);
                sp.Adicionar_Parametro("@itexp_expor_indireta_chave_nfe_recebida", SqlDbType.VarChar, (objExportacao.Chave ?? string.Empty).Trim(), false);
                sp.Adicionar_Parametro("@itexp_expor_indireta_qtde", SqlDbType.Decimal, objExportacao.Quantidade, false);
                objConexao.Carregar_Stored_Procedure(sp);

                if (Convert.ToInt32(sp.Retorno_DataSet.Tables[0].Rows[0]["Alterou"]) == 0)
                    return new MensagemInformativa_Exception(cntNota_Travada);

                return null;
            });
        }

        /// <summary>
        /// Like Remover_DI, there is no content validation. A zero "Removeu" means either a locked
        /// invoice or a row already removed.
        /// </summary>
        public static Exception Remover_Exportacao(Nota_Fiscal_Propria objNota, string sFiot_Pkey, int iID)
        {
            Exception exFalha = _Conferir_Regra(objNota, sFiot_Pkey);

            if (exFalha != null)
                return exFalha;

            return _Executar(delegate (ConexaoSqlClient objConexao)
            {
                Stored_Procedure sp = new Stored_Procedure("sp_Negocios_Nota_Fiscal_Propria_Item_Exportacao_Remover");
                sp.Adicionar_Parametro("@fiou_id", SqlDbType.Int, objNota.Cabecalho.Nota_Fiscal.ID, false);
                sp.Adicionar_Parametro("@fiot_pkey", SqlDbType.Char, sFiot_Pkey.Trim(), false);
                sp.Adicionar_Parametro("@itexp_id", SqlDbType.Int, iID, false);
                objConexao.Carregar_Stored_Procedure(sp);

                if (Convert.ToInt32(sp.Retorno_DataSet.Tables[0].Rows[0]["Removeu"]) == 0)
                    return new MensagemInformativa_Exception("A informação de exportação não foi removida: a nota não pode mais ser alterada ou a informação já foi removida por outro usuário.");

                return null;
            });
        }

        /// <summary>
        /// Checks only the in-memory invoice object. The database can still refuse later, which the
        /// procedures report through Alterou or Removeu.
        /// </summary>
        private static Exception _Conferir_Regra(Nota_Fiscal_Propria objNota, string sFiot_Pkey)
        {
            if ((objNota == null) || (!objNota.Permite_Editar))
                return new MensagemInformativa_Exception(cntNota_Travada);

            if (string.IsNullOrWhiteSpace(sFiot_Pkey))
                return new MensagemInformativa_Exception("O item da nota fiscal não foi informado.");

            return null;
        }

        /// <summary>
        /// Opens a connection of its own on every call, so each save or removal is its own
        /// transaction. blnTransacao says whether a rollback is still due, so the catch block skips
        /// a rollback after the commit or after the rollback at 588.
        /// </summary>
        private static Exception _Executar(Func<ConexaoSqlClient, Exception> fnGravar)
        {
            ConexaoSqlClient objConexao = null;
            bool blnTransacao = false;

            try
            {
                objConexao = new ConexaoSqlClient(GlobalUtil.Logon.String_Conexao);
                objConexao.Transacao_Begin();
                blnTransacao = true;

                // The delegate signals business failures by returning an exception, and database
                // errors by throwing.
                Exception exFalha = fnGravar(objConexao);

                if (exFalha != null)
                {
                    objConexao.Transacao_Rollback();
                    blnTransacao = false;
                    return exFalha;
                }

                objConexao.Transacao_Commit(false);
                blnTransacao = false;
                return null;
            }
            catch (Exception ex)
            {
                // Rolls back only when the transaction is still open and the connection is alive.
                // The exception is returned as it is, without translation.
                if (blnTransacao && (objConexao != null) && (objConexao.Estado_Conexao == ConnectionState.Open))
                    objConexao.Transacao_Rollback();

                return ex;
            }
            finally
            {
                // Runs on success, on failure and on exceptions, so the connection opened at 580
                // is closed in every case.
                if ((objConexao != null) && (objConexao.Estado_Conexao == ConnectionState.Open))
                    objConexao.Fechar();
            }
        }
    }
}
