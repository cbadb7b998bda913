/*
 * Represents an invoice issued by the company and moves it between the database and memory.
 * Carregar, Carregar_Por_Chave_Acesso, Carregar_Por_Protocolo and Carregar_Por_Numero each select
 * one row and pass it to _Carregar_Campos. That method fills the header, recipient, delivery,
 * carrier, totals, stored-text snapshots and electronic-invoice data, then loads the item,
 * receivable, reference and XML-access lists by Pkey. Related records are held as keys whose
 * objects load lazily and are cleared on each load. Salvar inserts or updates, Gerar_Chave_Acesso
 * builds the access key, and the other methods update single columns of a saved invoice.
 */
using System;
using System.Data;
using System.Collections.Generic;
using System.IO;
using System.Text;
using CALTARIX;
using CALTARIX.Extensions;
using CALTARIX.Funcoes;
using CALTARIX.Exceptions;
using BriveVan.Objetos.NFe;
using System.Xml;
 
namespace BriveVan.Objetos
{
    public class clsNota_Fiscal_Propria : ClasseBase
    {
        /// <summary>
        /// The numeric values equal the status codes that _Carregar_Campos compares as text: for
        /// example, code "4" becomes Impressa. A code outside this set becomes Desconhecido.
        /// </summary>
        public enum eNota_Propria_Situacao
        {
            Desconhecido = 0,
            Impressa = 4,
            Cancelada = 6,
            Aguardando_Impressao = 2,
            Devolvida_Com_NF_Cliente=8
        }
        /// <summary>
        /// The enum numbers are not what the database holds. The freight column stores letter or
        /// digit codes that are translated member by member when loading, and Salvar does not write
        /// this field.
        /// </summary>
        public enum eTipoFrete
        {
            Emitente = 0,
            Destinatario = 1,
            Terceiros = 2,
            Proprio_Por_Conta_Remetente = 3,
            Proprio_Por_Conta_Destinatario = 4,
            Sem_Frete = 9
        }
        /// <summary>
        /// Returned by Pegar_Indicador_Forma_Pagamento, which picks a member from the sign of the
        /// day count returned by the procedure.
        /// </summary>
        public enum eNFe_IndPag
        {
            A_Vista=0,
            A_Prazo=1,
            Outros=2            
        }

        /// <summary>
        /// Text key used by Salvar, by the collection loaders and by every single-column update. An
        /// empty Pkey means the invoice has not been saved, and Salvar then inserts.
        /// </summary>
        public string Pkey { get; set; } = string.Empty;
        /// <summary>
        /// Numeric identity. Its default, int.MinValue, means not set, and because it is negative
        /// Carregar falls back to Pkey.
        /// </summary>
        public int ID { get; set; } = int.MinValue;

        /// <summary>
        /// Read-only view of the stored branch key. It changes only through the Filial setter or
        /// when a row is loaded.
        /// </summary>
        public string Filial_ID
        {
            get { return myFiou_site; }
        }
        private string myFiou_site = string.Empty;
        private clsFilial myFilial = null;

        /// <summary>
        /// Loads the branch on first access. An open connection is reused; otherwise a separate
        /// connection is opened for the load and closed afterwards. The same pattern is used by the
        /// other lazy getters in this class.
        /// </summary>
        public clsFilial Filial
        {
            get
            {
                if (myFilial == null && myFiou_site != string.Empty)
                {
                    if (myConexao.Estado_Conexao == ConnectionState.Open)
                    {
                        myFilial = new clsFilial(mySessao, myConexao);
                        myFilial.ID = myFiou_site;
                        myFilial.Carregar();
                    }
                    else
                    {
                        myFilial = new clsFilial(mySessao, myConexao.String_Conexao);
                        myFilial.ID = myFiou_site;
                        myFilial.Carregar();
                        myFilial.Conexao.Fechar();
                    }
                }

                return myFilial;
            }
            set
            {
                myFilial = value;
                // Assigning null also clears the key, so Filial_ID and the object stay consistent.
                if (value != null) myFiou_site = myFilial.ID;
                else myFiou_site = string.Empty;
            }
        }

        public string IE_ST { get; set; } = string.Empty;

        public bool Cliente_Retem_ISSQN { get; set; } = false;

        public string Certificado_Qualidade { get; set; } = string.Empty;        
        private string myFiou_nfe_chave_acesso = string.Empty;

        /// <summary>
        /// Filled only from the loaded row. The private setters keep outside code from changing
        /// them between loads.
        /// </summary>
        public string QRCode_URL_Codificada { get; private set; } = string.Empty;
        public string QRCode_URL { get; private set; } = string.Empty;
        

        /// <summary>
        /// Branch and series keys are what the insert sends, so they must be set through the object
        /// setters or by a load before Salvar inserts.
        /// </summary>
        public string Serie_Fiscal_ID
        {
            get { return myFiou_seri; }
        }
        private string myFiou_seri = string.Empty;
        private clsSerie_Fiscal mySerie_Fiscal = null;

        public clsSerie_Fiscal Serie_Fiscal
        {
            get
            {
                // Same lazy pattern as Filial. It loads only when nothing is cached and the key is
                // not empty.
                if (mySerie_Fiscal == null && myFiou_seri != string.Empty)
                {
                    if (myConexao.Estado_Conexao == ConnectionState.Open)
                    {
                        mySerie_Fiscal = new clsSerie_Fiscal(mySessao, myConexao);
                        mySerie_Fiscal.ID = myFiou_seri;
                        mySerie_Fiscal.Carregar();
                    }
                    else
                    {
                        mySerie_Fiscal = new clsSerie_Fiscal(mySessao, myConexao.String_Conexao);
                        mySerie_Fiscal.ID = myFiou_seri;
                        mySerie_Fiscal.Carregar();
                        mySerie_Fiscal.Conexao.Fechar();
                    }
                }

                return mySerie_Fiscal;
            }
            set
            {
                mySerie_Fiscal = value;
                // Unlike Filial, assigning null here throws, because .ID is read from the value.
                myFiou_seri = mySerie_Fiscal.ID;
            }
        }

        public string Exportacao_Local_Embarque { get; set; } = string.Empty;
        public decimal Total_Despesas_Importacao
        {
            get;
            set;
        } = decimal.Zero;

        public string NSU { get; set; } = string.Empty;
        public DateTime NSU_Data { get; set; } = DateTime.MinValue;
        public string Arquivamento { get; set; } = string.Empty;
        public string Tipo_Pedido_Venda_ID { get; set; } = string.Empty;

        public string Troca_Selo_ID { get; set; } = string.Empty;

        public string Observacoes_Lei_Transparencia { get; set; } = string.Empty;
        public string Observacoes_DIFAL { get; set; } = string.Empty;
        public decimal DIFAL_vICMSUFRemet { get; set; } = decimal.Zero;
        public decimal DIFAL_vICMSUFDest { get; set; } = decimal.Zero;
        public decimal DIFAL_vFCPUFDest { get; set; } = decimal.Zero;
        public string Observacoes_infAdFisco { get; set; } = string.Empty;
        public string Observacoes { get; set; } = string.Empty;
        public string Observacoes_2 { get; set; } = string.Empty;
        public string Pedido_Cliente { get; set; } = string.Empty;
        public string Nosso_Pedido { get; set; } = string.Empty;

        /// <summary>
        /// The loader replaces this list with a new one and does not clear the old one. A reference
        /// taken before a reload therefore keeps pointing at the earlier documents.
        /// </summary>
        public List<clsDocumento_Arrecadacao_Referenciado> Documentos_Arrecadacao_Referenciados {
            get { return myDocumentos_Arrecadacao_Referenciados; }
        }
        private List<clsDocumento_Arrecadacao_Referenciado> myDocumentos_Arrecadacao_Referenciados = new List<clsDocumento_Arrecadacao_Referenciado>();


        /// <summary>
        /// The state is looked up by its abbreviation, not by an ID. The setter reads Sigla from
        /// the assigned value.
        /// </summary>
        public clsUF Exportacao_Embarque_UF
        {
            get
            {
                if (myExportacao_Embarque_UF == null && myFiou_ex_uf_embarque != string.Empty)
                {
                    if (myConexao.Estado_Conexao == ConnectionState.Open)
                    {
                        myExportacao_Embarque_UF = new clsUF(mySessao, myConexao);
                        myExportacao_Embarque_UF.Sigla = myFiou_ex_uf_embarque;
                        myExportacao_Embarque_UF.Carregar();
                    }
                    else
                    {
                        myExportacao_Embarque_UF = new clsUF(mySessao, myConexao.String_Conexao);
                        myExportacao_Embarque_UF.Sigla = myFiou_ex_uf_embarque;
                        myExportacao_Embarque_UF.Carregar();
                        myExportacao_Embarque_UF.Conexao.Fechar();
                    }
                }

                return myExportacao_Embarque_UF;
            }
            set
            {
                myExportacao_Embarque_UF = value;
                myFiou_ex_uf_embarque = myExportacao_Embarque_UF.Sigla;
            }
        }
        public string Exportacao_Embarque_UF_Sigla
        {
            get { return myFiou_ex_uf_embarque; }
        }
        private string myFiou_ex_uf_embarque = string.Empty;
        private clsUF myExportacao_Embarque_UF = null;
        
        public string NFSE_Discriminacao_Servicos { get; set; } = string.Empty;

        public DateTime Data_Recebimento_no_Destino { get; set; } = DateTime.MinValue;
        public DateTime Data_Saida_Real { get; set; } = DateTime.MinValue;
        public string Tipo_de_Transporte { get; set; } = string.Empty;
        public string Local_de_Partida { get; set; } = string.Empty;
        public string Observacoes_Internas { get; set; } = string.Empty;
        public string Observacoes_Fatura { get; set; } = string.Empty;

        /// <summary>
        /// Key of the user who last changed the dispatch data. The matching user object is exposed
        /// only through a getter with no setter.
        /// </summary>
        private string myFiou_despacho_cuse_fkey = string.Empty;
        private clsUsuario myAlteracao_Despacho_Usuario = null;
        public DateTime Alteracao_Despacho_Data { get; private set; } = DateTime.MinValue;

        /// <summary>
        /// Unlike the other related records, this key is numeric, so its empty value is
        /// int.MinValue and not an empty string.
        /// </summary>
        private int myFiou_roemb_id = int.MinValue;
        private clsRomaneio_Embarque myRomaneio_Embarque = null;
        
        public string CFOP { get; set; } = string.Empty;

        public string Natureza_Operacao { get; set; } = string.Empty;

        public DateTime Data_Criacao { get; private set; } = DateTime.MinValue;
        public DateTime Data_Atualizacao { get; private set; } = DateTime.MinValue;

        private string myFiou_cuse_fkey = string.Empty;
        private clsUsuario myUsuario_Criacao = null;

        private string myFiex_upda_cuse_fkey = string.Empty;
        private clsUsuario myUsuario_Alteracao = null;

        /// <summary>
        /// Checked at the end of _Carregar_Campos. It affects only the lists loaded after the
        /// header, because the header fields always load.
        /// </summary>
        public bool Carregar_Colecoes { get; set; } = true;

        /// <summary>
        /// Only the constructors that take a connection string or a connection object create
        /// Destinatario, Transporte and Entrega. The other two leave those objects null, and Salvar
        /// and _Carregar_Campos both use them.
        /// </summary>
        public clsNota_Fiscal_Propria() : base((clsSessao)null) { }
        public clsNota_Fiscal_Propria(clsSessao objSessao)
            : base(objSessao)
        {
        }

        public clsNota_Fiscal_Propria(clsSessao objSessao, string sString_Conexao)
            : base(objSessao, sString_Conexao)
        {
            // The child objects get the same session and the same connection source as the
            // invoice, so their own lookups reach the same database.
            Destinatario = new clsNota_Fiscal_Propria_Destinatario(objSessao, sString_Conexao);
            Transporte = new clsNota_Fiscal_Propria_Transporte(objSessao, sString_Conexao);
            Entrega = new clsNota_Fiscal_Propria_Entrega(objSessao, sString_Conexao);
        }

        public clsNota_Fiscal_Propria(clsSessao objSessao, ConexaoSqlClient objConexao)
            : base(objSessao, objConexao)
        {
            Destinatario = new clsNota_Fiscal_Propria_Destinatario(objSessao, objConexao);
            Transporte = new clsNota_Fiscal_Propria_Transporte(objSessao, objConexao);
            Entrega = new clsNota_Fiscal_Propria_Entrega(objSessao, objConexao);
        }

        /// <summary>
        /// An empty Pkey inserts a new row and takes the key returned by the procedure. Otherwise
        /// the existing row is updated. Only the dispatch fields below are sent on update.
        /// </summary>
        public void Salvar()
        {
            Stored_Procedure objsp;
            if (string.IsNullOrWhiteSpace(Pkey))
            {
                objsp = new Stored_Procedure("sp_clsNota_Fiscal_Propria_Salvar_Inserir");
                // Declares the VarChar(18) output that carries the key created by the insert. It
                // is read after execution as Retorno_Valor.
                objsp.Adicionar_Parametro_Retorno("@chave", SqlDbType.VarChar, 18);
                // Fields sent only on insert are the branch, series, recipient, movement type,
                // CFOP, nature of operation and emission date. They go through the ID properties,
                // so the keys must already be in place.
                objsp.Adicionar_Parametro("@fiou_site", SqlDbType.Char, Filial_ID, false);
                objsp.Adicionar_Parametro("@fiou_seri", SqlDbType.Char, Serie_Fiscal_ID, false);
                
                // A supplier recipient takes precedence over a client. The customer key is then
                // sent as a fixed value, and the supplier goes in the distributor key.
                // _Carregar_Campos uses the same fixed value to tell the two cases apart.
                if (Destinatario.Fornecedor!=null)
                {
                    objsp.Adicionar_Parametro("@fiou_cust_fkey", SqlDbType.Char, "01000000", false);
                    objsp.Adicionar_Parametro("@fiou_dist_fkey", SqlDbType.Char, Destinatario.Fornecedor.ID, false);
                }
                else if(Destinatario.Cliente!=null)
                {
                    objsp.Adicionar_Parametro("@fiou_cust_fkey", SqlDbType.Char, Destinatario.Cliente.ID, false);
                    objsp.Adicionar_Parametro("@fiou_dist_fkey", SqlDbType.Char, DBNull.Value, false);
                }
                
                // Tipo_Movimento_ID reads the stored movement key directly, so no movement lookup
                // happens during the save.
                objsp.Adicionar_Parametro("@fiou_moty_fkey", SqlDbType.Char, Tipo_Movimento_ID, false);
                objsp.Adicionar_Parametro("@fiou_clas_fkey", SqlDbType.Char, CFOP, false);
                objsp.Adicionar_Parametro("@fiou_clas_desc", SqlDbType.Char, Natureza_Operacao, false);
                // Unlike the dispatch dates below, the emission date is sent as it is, with no
                // conversion of MinValue into NULL.
                objsp.Adicionar_Parametro("@fiou_date", SqlDbType.DateTime, Data_Emissao, false);
            }
            else
            {
                // An update finds the row only by Pkey. The insert-only fields are not sent and
                // keep their stored values.
                objsp = new Stored_Procedure("sp_clsNota_Fiscal_Propria_Salvar_Atualizar");
                objsp.Adicionar_Parametro("@fiou_pkey", SqlDbType.Char, Pkey, false);
            }

            // DateTime.MinValue stands for "no date" throughout this class and is written as NULL.
            // Loading turns NULL back into MinValue.
            if(Data_Saida == DateTime.MinValue) objsp.Adicionar_Parametro("@fiou_out__date", SqlDbType.DateTime, DBNull.Value, false);
            else objsp.Adicionar_Parametro("@fiou_out__date", SqlDbType.DateTime, Data_Saida, false);

            if (Data_Recebimento_no_Destino == DateTime.MinValue) objsp.Adicionar_Parametro("@fiou_rece_date", SqlDbType.DateTime, DBNull.Value, false);
            else objsp.Adicionar_Parametro("@fiou_rece_date", SqlDbType.DateTime, Data_Recebimento_no_Destino, false);
            
            if (Data_Saida_Real == DateTime.MinValue) objsp.Adicionar_Parametro("@fiex_data_saida_real", SqlDbType.DateTime, DBNull.Value, false);
            else objsp.Adicionar_Parametro("@fiex_data_saida_real", SqlDbType.DateTime, Data_Saida_Real, false);
            
            // These three text fields are sent on both paths. Unlike the dates, they get no
            // empty-to-NULL conversion here.
            objsp.Adicionar_Parametro("@fiex_tipo_transporte", SqlDbType.VarChar, Tipo_de_Transporte, false);
            objsp.Adicionar_Parametro("@fiex_local_partida", SqlDbType.VarChar, Local_de_Partida, false);
            objsp.Adicionar_Parametro("@fiou_memo_interno", SqlDbType.VarChar, Observacoes_Internas, false);            
                       
            // If execution fails the translated error is thrown before Pkey is touched, so a
            // failed insert leaves the object still marked as new.
            try
            {
                myConexao.Executar_Stored_Procedure(objsp);
            }
            catch (Exception err)
            {
                throw Erros.Traduzir_Erro(err);
            }

            // Pkey is still empty here only on insert, so the returned key is applied just once.
            // An update keeps the Pkey it already had.
            if (string.IsNullOrWhiteSpace(Pkey))
            {
                Pkey = objsp.Retorno_Valor.ToString();
                myCarregado = true;
            }
        }

        /// <summary>
        /// ID takes precedence when both ID and Pkey are set. An ID of zero or more is looked up by
        /// ID, otherwise by Pkey. Returns false with no field changed when no row comes back.
        /// </summary>
        public bool Carregar()
        {
            // Rejects only the case where neither identifier can be used: a blank Pkey together
            // with a negative ID.
            if (string.IsNullOrWhiteSpace(Pkey) && ID < 0)
            {
                throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("Pkey ou ID"));
            }


            Stored_Procedure objsp;
            if (ID >= 0)
            {
                objsp = new Stored_Procedure("sp_clsNota_Fiscal_Propria_Carregar_ID");
                objsp.Adicionar_Parametro("@fiou_id", SqlDbType.Int, ID, false);
            }
            else
            {
                objsp = new Stored_Procedure("sp_EVRANO_clsNota_Fiscal_Propria_Carregar_ID");
                objsp.Adicionar_Parametro("@fiou_pkey", SqlDbType.Char, Pkey, false);
            }


            try
            {
                // Called without an explicit return type, and the result is then read from
                // Retorno_DataSet.
                myConexao.Carregar_Stored_Procedure(objsp);
            }
            catch (Exception err)
            {
                throw Erros.Traduzir_Erro(err);
            }

            // Fields are filled only when a row exists. On an empty result the object keeps its
            // previous values.
            if (objsp.Retorno_DataSet.Tables[0].Rows.Count > 0)
            {
                _Carregar_Campos(objsp.Retorno_DataSet);
            }

            bool bRetorno = (objsp.Retorno_DataSet.Tables[0].Rows.Count > 0);

            // Disposed only after _Carregar_Campos and all the collection loads it starts have
            // finished. The fields keep copied values and no reference to this DataSet.
            objsp.Retorno_DataSet.Dispose();
            objsp = null;

            return bRetorno;
        }
      
        /// <summary>
        /// Needs an access key already set in Nota_Fiscal_Eletronica. Returns whether a row was
        /// found and loaded.
        /// </summary>
        public bool Carregar_Por_Chave_Acesso()
        {
            // The null test comes first, so reading Chave_Acesso.Chave_Acesso never dereferences a
            // null key object.
            if (Nota_Fiscal_Eletronica.Chave_Acesso == null || string.IsNullOrWhiteSpace(Nota_Fiscal_Eletronica.Chave_Acesso.Chave_Acesso))
            {
                throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("Chave_Acesso"));
            }

            Stored_Procedure objsp = new Stored_Procedure("sp_EVRANO_clsNota_Fiscal_Propria_Carregar_Chave_Acesso");

            objsp.Adicionar_Parametro("@fiou_nfe_chave_acesso", SqlDbType.VarChar, Nota_Fiscal_Eletronica.Chave_Acesso.Chave_Acesso, false);

            try
            {
                myConexao.Carregar_Stored_Procedure(objsp);
            }
            catch (Exception err)
            {
                throw Erros.Traduzir_Erro(err);
            }

            // A successful load replaces Nota_Fiscal_Eletronica.Chave_Acesso with a new object
            // built from the stored key, rebuilding its code and check digit.
            if (objsp.Retorno_DataSet.Tables[0].Rows.Count > 0)
            {
                _Carregar_Campos(objsp.Retorno_DataSet);
            }

            bool bRetorno = (objsp.Retorno_DataSet.Tables[0].Rows.Count > 0);

            objsp.Retorno_DataSet.Dispose();
            objsp = null;

            return bRetorno;
        }

        /// <summary>
        /// Looks up the invoice by the authorization protocol already stored in
        /// Nota_Fiscal_Eletronica. It returns found or not found in the same way as Carregar.
        /// </summary>
        public bool Carregar_Por_Protocolo()
        {
            // A protocol made only of spaces is rejected in the same way as an empty one.
            if (Nota_Fiscal_Eletronica.Numero_Protocolo_Autorizacao == null || string.IsNullOrWhiteSpace(Nota_Fiscal_Eletronica.Numero_Protocolo_Autorizacao))
            {
                throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("Numero_Protocolo"));
            }

            Stored_Procedure objsp = new Stored_Procedure("sp_EVRANO_clsNota_Fiscal_Propria_Carregar_Protocolo");

            objsp.Adicionar_Parametro("@fiou_nfe_protocolo", SqlDbType.VarChar, Nota_Fiscal_Eletronica.Numero_Protocolo_Autorizacao, false);

            try
            {
                myConexao.Carregar_Stored_Procedure(objsp);
            }
            catch (Exception err)
            {
                throw Erros.Traduzir_Erro(err);
            }

            if (objsp.Retorno_DataSet.Tables[0].Rows.Count > 0)
            {
                _Carregar_Campos(objsp.Retorno_DataSet);
            }

            bool bRetorno = (objsp.Retorno_DataSet.Tables[0].Rows.Count > 0);

            objsp.Retorno_DataSet.Dispose();
            objsp = null;

            return bRetorno;
        }

        /// <summary>
        /// Uses the cached series object, not the series ID, so Serie_Fiscal must have been
        /// assigned or loaded before this call.
        /// </summary>
        public bool Carregar_Por_Numero()
        {
            if (mySerie_Fiscal == null)
            {
                throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("Serie_Fiscal"));
            }

            // Numero is sent exactly as it is held, with no padding or trimming.
            if (string.IsNullOrWhiteSpace(Numero))
            {
                throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("Numero"));
            }

            Stored_Procedure objsp = new Stored_Procedure("sp_EVRANO_clsNota_Fiscal_Propria_Carregar_Por_Numero");

            objsp.Adicionar_Parametro("@fiou_seri", SqlDbType.Char, mySerie_Fiscal.ID, false);
            objsp.Adicionar_Parametro("@fiou_docu_numb", SqlDbType.Char, Numero, false);


            try
            {
                myConexao.Carregar_Stored_Procedure(objsp);
            }
            catch (Exception err)
            {
                throw Erros.Traduzir_Erro(err);
            }

            if (objsp.Retorno_DataSet.Tables[0].Rows.Count > 0)
            {
                _Carregar_Campos(objsp.Retorno_DataSet);
            }

            bool bRetorno = (objsp.Retorno_DataSet.Tables[0].Rows.Count > 0);

            objsp.Retorno_DataSet.Dispose();
            objsp = null;

            return bRetorno;
        }

        /// <summary>
        /// Fills every field from the first row of the first table. The cached objects (Filial,
        /// series, sellers, users, carrier) are set to null next to their keys, so the lazy getters
        /// reload them for the new keys.
        /// </summary>
        private void _Carregar_Campos(DataSet dsQry)
        {
            myCarregado = true;

            // Both identifiers are replaced from the row, so they agree afterwards whichever one
            // was used for the lookup. Convert.ToInt32 throws when the ID column is NULL.
            ID = Convert.ToInt32(dsQry.Tables[0].Rows[0]["fiou_id"]);
            Pkey = dsQry.Tables[0].Rows[0]["fiou_pkey"].ToString();
            // Setting myFilial to null together with the key forces the Filial getter to load the
            // branch again instead of returning the previous invoice's branch.
            myFiou_site = dsQry.Tables[0].Rows[0]["fiou_site"].ToString();
            myFilial = null;
            myFiou_moty_fkey = dsQry.Tables[0].Rows[0]["fiou_moty_fkey"].ToString();
            // Keeps the stored document text. For a coupon this includes the 3-character prefix
            // that the ECF_CCF parsing further down removes.
            Numero = dsQry.Tables[0].Rows[0]["fiou_docu_numb"].ToString();
            // Converted with no NULL check, so every row must carry an emission date.
            Data_Emissao = Convert.ToDateTime(dsQry.Tables[0].Rows[0]["fiou_date"]);

            // DBNull turns into empty text with ToString, which is how the whitespace test finds a
            // missing date. The other optional dates use the same test.
            if (string.IsNullOrWhiteSpace(dsQry.Tables[0].Rows[0]["fiou_out__date"].ToString())) Data_Saida = DateTime.MinValue;
            else Data_Saida = Convert.ToDateTime(dsQry.Tables[0].Rows[0]["fiou_out__date"]);

            myFiou_seri = dsQry.Tables[0].Rows[0]["fiou_seri"].ToString();
            mySerie_Fiscal = null;

            // Trimmed because these values are written as Char parameters and can come back padded
            // with trailing spaces.
            CFOP = dsQry.Tables[0].Rows[0]["fiou_clas_fkey"].ToString().Trim();
            Natureza_Operacao = dsQry.Tables[0].Rows[0]["fiou_clas_desc"].ToString().Trim();
            // Only the status codes "2", "4", "6" and "8" are mapped; any other value becomes
            // Desconhecido.
            if (dsQry.Tables[0].Rows[0]["fiou_stat"].ToString().Trim() == "2")
            {
                Situacao = eNota_Propria_Situacao.Aguardando_Impressao;
            }
            else if (dsQry.Tables[0].Rows[0]["fiou_stat"].ToString().Trim() == "4")
            {
                Situacao = eNota_Propria_Situacao.Impressa;
            }
            else if (dsQry.Tables[0].Rows[0]["fiou_stat"].ToString().Trim() == "6")
            {
                Situacao = eNota_Propria_Situacao.Cancelada;
            }
            else if (dsQry.Tables[0].Rows[0]["fiou_stat"].ToString().Trim() == "8")
            {
                Situacao = eNota_Propria_Situacao.Devolvida_Com_NF_Cliente;
            }
            else
            {
                Situacao = eNota_Propria_Situacao.Desconhecido;
            }

            // This column may be missing from the result, and then the date stays MinValue.
            if(dsQry.Tables[0].Columns.Contains("fiou_prin_date") && !string.IsNullOrWhiteSpace(dsQry.Tables[0].Rows[0]["fiou_prin_date"].ToString())) Data_Impressao = Convert.ToDateTime(dsQry.Tables[0].Rows[0]["fiou_prin_date"]);
            else Data_Impressao = DateTime.MinValue;

            // The seller columns may be missing from a result set. Their keys are then empty, and
            // the seller getters return null without a lookup.
            myFiou_sell_fkey = _Pegar_Coluna_Opcional(dsQry, "fiou_sell_fkey");
            myVendedor = null;
            myFiou_sell2_fkey = _Pegar_Coluna_Opcional(dsQry, "fiou_sell2_fkey");
            myVendedor_2 = null;
            myFiou_sell_fkey_efet = _Pegar_Coluna_Opcional(dsQry, "fiou_sell_fkey_efet");
            myVendedor_Efetivo = null;

            // Present only in some result sets. When the column is missing the text is empty and
            // no error is raised.
            if (dsQry.Tables[0].Columns.Contains("CFOPs_Consolidados") == true) CFOPs_Consolidados = dsQry.Tables[0].Rows[0]["CFOPs_Consolidados"].ToString().Trim();
            else CFOPs_Consolidados = string.Empty;
            
            // Unlike the optional columns, these are indexed directly. A result without them
            // throws ArgumentException from the DataRow indexer.
            Observacoes = dsQry.Tables[0].Rows[0]["fiou_memo"].ToString().Trim();
            if (dsQry.Tables[0].Columns.Contains("fiou_memo2") == true) Observacoes_2 = dsQry.Tables[0].Rows[0]["fiou_memo2"].ToString().Trim();
            else Observacoes_2 = string.Empty;
            Nosso_Pedido = dsQry.Tables[0].Rows[0]["fiou_pedido_nosso"].ToString().Trim();
            Pedido_Cliente = dsQry.Tables[0].Rows[0]["fiou_pedido_cliente"].ToString().Trim();
            Certificado_Qualidade = _Pegar_Coluna_Opcional(dsQry, "fiou_num_cert_qualidade");
            NSU = _Pegar_Coluna_Opcional(dsQry, "fiou_nsu");
            // Columns read through the helper may be absent from some result sets. An absent or
            // empty value gives MinValue or zero instead of an error.
            if (_Pegar_Coluna_Opcional(dsQry, "fiou_nsu_date") == string.Empty) NSU_Data = DateTime.MinValue;
            else NSU_Data = Convert.ToDateTime(dsQry.Tables[0].Rows[0]["fiou_nsu_date"]);
            Arquivamento = _Pegar_Coluna_Opcional(dsQry, "fiou_arquivamento");
            Tipo_Pedido_Venda_ID = _Pegar_Coluna_Opcional(dsQry, "fiou_sopo_fkey");
            Troca_Selo_ID = _Pegar_Coluna_Opcional(dsQry, "fiex_troca_selo_fkey");
            if (_Pegar_Coluna_Opcional(dsQry, "fiex_valor_despesas_importacao") == string.Empty) Total_Despesas_Importacao = decimal.Zero;
            else Total_Despesas_Importacao = Convert.ToDecimal(dsQry.Tables[0].Rows[0]["fiex_valor_despesas_importacao"]);

            Observacoes_Lei_Transparencia = dsQry.Tables[0].Rows[0]["fiex_memo_lei_transp"].ToString().Trim();
            Observacoes_DIFAL = dsQry.Tables[0].Rows[0]["fiex_memo_difal"].ToString().Trim();
            Observacoes_infAdFisco = dsQry.Tables[0].Rows[0]["fiex_memo_infAdFisco"].ToString().Trim();

            // The embarkation state is kept as an abbreviation and its object is cleared, so
            // Exportacao_Embarque_UF looks it up by Sigla on the next read.
            myFiou_ex_uf_embarque = dsQry.Tables[0].Rows[0]["fiou_ex_uf_embarque"].ToString().Trim();
            myExportacao_Embarque_UF = null;
            Exportacao_Local_Embarque = dsQry.Tables[0].Rows[0]["fiou_ex_local_embarque"].ToString().Trim();

            NFSE_Discriminacao_Servicos = dsQry.Tables[0].Rows[0]["fiex_nfse_descricao"].ToString().Trim();
                                                                                               
            if (dsQry.Tables[0].Rows[0]["fiou_rece_date"].ToString().IsNullOrWhiteSpace()) Data_Recebimento_no_Destino = DateTime.MinValue;
            else Data_Recebimento_no_Destino = Convert.ToDateTime(dsQry.Tables[0].Rows[0]["fiou_rece_date"]);

            if (dsQry.Tables[0].Rows[0]["fiex_data_saida_real"].ToString().IsNullOrWhiteSpace()) Data_Saida_Real = DateTime.MinValue;
            else Data_Saida_Real = Convert.ToDateTime(dsQry.Tables[0].Rows[0]["fiex_data_saida_real"]);
            
            Tipo_de_Transporte= dsQry.Tables[0].Rows[0]["fiex_tipo_transporte"].ToString().Trim();
            Local_de_Partida= dsQry.Tables[0].Rows[0]["fiex_local_partida"].ToString().Trim();
            Observacoes_Internas = dsQry.Tables[0].Rows[0]["fiou_memo_interno"].ToString().Trim();
            Observacoes_Fatura = _Pegar_Coluna_Opcional(dsQry, "fiou_tall_memo");
            // Trimmed before it is stored, so a blank key becomes empty text and the
            // Alteracao_Despacho_Usuario getter skips the lookup.
            myFiou_despacho_cuse_fkey = dsQry.Tables[0].Rows[0]["fiou_despacho_cuse_fkey"].ToString().Trim();
            myAlteracao_Despacho_Usuario = null;
            if (dsQry.Tables[0].Rows[0]["fiou_despacho_datetime"].ToString().IsNullOrWhiteSpace()) Alteracao_Despacho_Data = DateTime.MinValue;
            else Alteracao_Despacho_Data = Convert.ToDateTime(dsQry.Tables[0].Rows[0]["fiou_despacho_datetime"]);
            // The shipping list ID uses int.MinValue for "none", matching the check in the
            // Romaneio_Embarque getter.
            if(dsQry.Tables[0].Rows[0]["fiou_roemb_id"].Equals(DBNull.Value) == false) myFiou_roemb_id = Convert.ToInt32(dsQry.Tables[0].Rows[0]["fiou_roemb_id"]);
            else myFiou_roemb_id=int.MinValue;
            myRomaneio_Embarque = null;
            // The creation and update dates are assigned only when present, so an empty column
            // keeps whatever value was there before.
            if (dsQry.Tables[0].Rows[0]["fiex_regi_date"].ToString().IsNullOrWhiteSpace() == false) Data_Criacao = Convert.ToDateTime(dsQry.Tables[0].Rows[0]["fiex_regi_date"]);     
            if (dsQry.Tables[0].Rows[0]["fiex_upda_date"].ToString().IsNullOrWhiteSpace() == false) Data_Atualizacao = Convert.ToDateTime(dsQry.Tables[0].Rows[0]["fiex_upda_date"]);
            
            // Not trimmed, unlike the dispatch key. The Usuario_Criacao and Usuario_Alteracao
            // getters test IsNullOrWhiteSpace, so a blank key still means no user.
            myFiou_cuse_fkey = dsQry.Tables[0].Rows[0]["fiou_cuse_fkey"].ToString();
            myUsuario_Criacao = null;
            myFiex_upda_cuse_fkey = dsQry.Tables[0].Rows[0]["fiex_upda_cuse_fkey"].ToString();
            myUsuario_Alteracao = null;


            // The plain and encoded QR code texts come from separate columns, and neither is
            // derived from the other here.
            QRCode_URL = dsQry.Tables[0].Rows[0]["fiex_nfe_qrCode"].ToString().Trim();
            QRCode_URL_Codificada = dsQry.Tables[0].Rows[0]["fiex_nfe_qrCode_enc"].ToString().Trim();

            #region Dados_Eletrônicos
            // When the row has a key, a new key object is built from it. Otherwise an empty object
            // replaces any key from an earlier load. Both paths leave Chave_Acesso non-null, which
            // Gerar_Chave_Acesso depends on in its first test.
            if (string.IsNullOrWhiteSpace(dsQry.Tables[0].Rows[0]["fiou_nfe_chave_acesso"].ToString()) == false)
            {
                Nota_Fiscal_Eletronica.Chave_Acesso = new clsChave_Acesso();
                Nota_Fiscal_Eletronica.Chave_Acesso.Chave_Acesso = dsQry.Tables[0].Rows[0]["fiou_nfe_chave_acesso"].ToString();
                // Rebuilds the parts from a stored key. The rightmost 9 characters are the 8-digit
                // code plus the check digit, and the left 8 of those are the code. For example,
                // "...123456789" gives code "12345678" and check digit 9.
                Nota_Fiscal_Eletronica.Chave_Acesso.Codigo_Numerico = Texto.Pegar_Direita(Nota_Fiscal_Eletronica.Chave_Acesso.Chave_Acesso, 9);
                Nota_Fiscal_Eletronica.Chave_Acesso.Codigo_Numerico = Texto.Pegar_Esquerda(Nota_Fiscal_Eletronica.Chave_Acesso.Codigo_Numerico, 8);
                // The last character of the key is the check digit. A non-digit there makes
                // Convert.ToInt16 throw.
                Nota_Fiscal_Eletronica.Chave_Acesso.Digito_Verificador = Convert.ToInt16(Texto.Pegar_Direita(Nota_Fiscal_Eletronica.Chave_Acesso.Chave_Acesso, 1));
            }
            else Nota_Fiscal_Eletronica.Chave_Acesso = new clsChave_Acesso();
            // Emission-type codes "1" to "7" map to the members in order. A blank value or any
            // other code gives Desconhecido. Unlike the status codes, the value is compared
            // without trimming, so " 1" does not match.
            if (string.IsNullOrWhiteSpace(dsQry.Tables[0].Rows[0]["fiou_nfe_tipo_emissao"].ToString()))
                Nota_Fiscal_Eletronica.Tipo_Emissao = clsNota_Fiscal_Eletronica.eTipo_Emissao.Desconhecido;
            else if (dsQry.Tables[0].Rows[0]["fiou_nfe_tipo_emissao"].ToString() == "1")
                Nota_Fiscal_Eletronica.Tipo_Emissao = clsNota_Fiscal_Eletronica.eTipo_Emissao.Normal;
            else if (dsQry.Tables[0].Rows[0]["fiou_nfe_tipo_emissao"].ToString() == "2")
                Nota_Fiscal_Eletronica.Tipo_Emissao = clsNota_Fiscal_Eletronica.eTipo_Emissao.Contingencia_FS;
            else if (dsQry.Tables[0].Rows[0]["fiou_nfe_tipo_emissao"].ToString() == "3")
                Nota_Fiscal_Eletronica.Tipo_Emissao = clsNota_Fiscal_Eletronica.eTipo_Emissao.Contingencia_SCAN;
            else if (dsQry.Tables[0].Rows[0]["fiou_nfe_tipo_emissao"].ToString() == "4")
                Nota_Fiscal_Eletronica.Tipo_Emissao = clsNota_Fiscal_Eletronica.eTipo_Emissao.Contingencia_DPEC;
            else if (dsQry.Tables[0].Rows[0]["fiou_nfe_tipo_emissao"].ToString() == "5")
                Nota_Fiscal_Eletronica.Tipo_Emissao = clsNota_Fiscal_Eletronica.eTipo_Emissao.Contingencia_FS_DA;
            else if (dsQry.Tables[0].Rows[0]["fiou_nfe_tipo_emissao"].ToString() == "6")
                Nota_Fiscal_Eletronica.Tipo_Emissao = clsNota_Fiscal_Eletronica.eTipo_Emissao.Contingencia_SVC_AN;
            else if (dsQry.Tables[0].Rows[0]["fiou_nfe_tipo_emissao"].ToString() == "7")
                Nota_Fiscal_Eletronica.Tipo_Emissao = clsNota_Fiscal_Eletronica.eTipo_Emissao.Contingencia_SVC_RS;
            else
                Nota_Fiscal_Eletronica.Tipo_Emissao = clsNota_Fiscal_Eletronica.eTipo_Emissao.Desconhecido;
            
          

            // Only "1" and "2" are mapped. A blank value, or any other text including padded
            // forms, gives Desconhecido.
            if (string.IsNullOrWhiteSpace(dsQry.Tables[0].Rows[0]["fiou_nfe_ambiente"].ToString()))
                Nota_Fiscal_Eletronica.Tipo_Ambiente = clsNota_Fiscal_Eletronica.eTipo_Ambiente.Desconhecido;
            else if (dsQry.Tables[0].Rows[0]["fiou_nfe_ambiente"].ToString() == "1")
                Nota_Fiscal_Eletronica.Tipo_Ambiente = clsNota_Fiscal_Eletronica.eTipo_Ambiente.Producao;
            else if (dsQry.Tables[0].Rows[0]["fiou_nfe_ambiente"].ToString() == "2")
                Nota_Fiscal_Eletronica.Tipo_Ambiente = clsNota_Fiscal_Eletronica.eTipo_Ambiente.Homologacao;
            else
                Nota_Fiscal_Eletronica.Tipo_Ambiente = clsNota_Fiscal_Eletronica.eTipo_Ambiente.Desconhecido;



            // Purpose codes "1" to "6" map to the members. A blank value or any other code gives
            // Desconhecido.
            if (string.IsNullOrWhiteSpace(dsQry.Tables[0].Rows[0]["fiou_nfe_finalidade"].ToString()))
                Nota_Fiscal_Eletronica.Finalidade = clsNota_Fiscal_Eletronica.eFinalidade.Desconhecido;
            else if (dsQry.Tables[0].Rows[0]["fiou_nfe_finalidade"].ToString() == "1")
                Nota_Fiscal_Eletronica.Finalidade = clsNota_Fiscal_Eletronica.eFinalidade.Normal;
            else if (dsQry.Tables[0].Rows[0]["fiou_nfe_finalidade"].ToString() == "2")
                Nota_Fiscal_Eletronica.Finalidade = clsNota_Fiscal_Eletronica.eFinalidade.Complementar;
            else if (dsQry.Tables[0].Rows[0]["fiou_nfe_finalidade"].ToString() == "3")
                Nota_Fiscal_Eletronica.Finalidade = clsNota_Fiscal_Eletronica.eFinalidade.Ajuste;
            else if (dsQry.Tables[0].Rows[0]["fiou_nfe_finalidade"].ToString() == "4")
                Nota_Fiscal_Eletronica.Finalidade = clsNota_Fiscal_Eletronica.eFinalidade.Devolucao;
            else if (dsQry.Tables[0].Rows[0]["fiou_nfe_finalidade"].ToString() == "5")
                Nota_Fiscal_Eletronica.Finalidade = clsNota_Fiscal_Eletronica.eFinalidade.Nota_Credito;
            else if (dsQry.Tables[0].Rows[0]["fiou_nfe_finalidade"].ToString() == "6")
                Nota_Fiscal_Eletronica.Finalidade = clsNota_Fiscal_Eletronica.eFinalidade.Nota_Debito;
            else
                Nota_Fiscal_Eletronica.Finalidade = clsNota_Fiscal_Eletronica.eFinalidade.Desconhecido;
            // The justification is read only when the contingency date exists. Without the date
            // both values are reset, so a justification from an earlier load cannot remain.
            if (string.IsNullOrWhiteSpace(dsQry.Tables[0].Rows[0]["fiou_nfe_contingencia_date"].ToString()))
            {
                Nota_Fiscal_Eletronica.Contingencia_Data_Entrada = DateTime.MinValue;
                Nota_Fiscal_Eletronica.Contingencia_Justificativa = string.Empty;
            }
            else
            {
                Nota_Fiscal_Eletronica.Contingencia_Data_Entrada = Convert.ToDateTime(dsQry.Tables[0].Rows[0]["fiou_nfe_contingencia_date"]);
                Nota_Fiscal_Eletronica.Contingencia_Justificativa = dsQry.Tables[0].Rows[0]["fiou_nfe_contingencia_memo"].ToString().Trim();
            }
            // Values other than "0" and "1" leave Indicador_Consumidor unchanged.
            if (dsQry.Tables[0].Rows[0]["fiex_nfe_indFinal"].ToString() == "0") Nota_Fiscal_Eletronica.Indicador_Consumidor = clsNota_Fiscal_Eletronica.eindFinal.Normal;
            else if (dsQry.Tables[0].Rows[0]["fiex_nfe_indFinal"].ToString() == "1") Nota_Fiscal_Eletronica.Indicador_Consumidor = clsNota_Fiscal_Eletronica.eindFinal.Consumidor_Final;

            // The raw indicator text is kept even when it matches none of the mapped codes below,
            // which then leave Presenca_Comprador unchanged.
            Presenca_Comprador_Gravado = dsQry.Tables[0].Rows[0]["fiex_nfe_indPres"].ToString().Trim();
            if (dsQry.Tables[0].Rows[0]["fiex_nfe_indPres"].ToString() == "0") Nota_Fiscal_Eletronica.Presenca_Comprador = clsNota_Fiscal_Eletronica.eindPres.Nao_se_aplica;
            else if (dsQry.Tables[0].Rows[0]["fiex_nfe_indPres"].ToString() == "1") Nota_Fiscal_Eletronica.Presenca_Comprador = clsNota_Fiscal_Eletronica.eindPres.Operacao_presencial;
            else if (dsQry.Tables[0].Rows[0]["fiex_nfe_indPres"].ToString() == "2") Nota_Fiscal_Eletronica.Presenca_Comprador = clsNota_Fiscal_Eletronica.eindPres.Operacao_nao_presencial_pela_Internet;
            else if (dsQry.Tables[0].Rows[0]["fiex_nfe_indPres"].ToString() == "3") Nota_Fiscal_Eletronica.Presenca_Comprador = clsNota_Fiscal_Eletronica.eindPres.Operacao_nao_presencial_Teleatendimento;
            else if (dsQry.Tables[0].Rows[0]["fiex_nfe_indPres"].ToString() == "4") Nota_Fiscal_Eletronica.Presenca_Comprador = clsNota_Fiscal_Eletronica.eindPres.NFC_e_em_operacao_com_entrega_a_domicilio;
            else if (dsQry.Tables[0].Rows[0]["fiex_nfe_indPres"].ToString() == "5") Nota_Fiscal_Eletronica.Presenca_Comprador = clsNota_Fiscal_Eletronica.eindPres.Operacao_presencial_fora_do_estabelecimento;
            else if (dsQry.Tables[0].Rows[0]["fiex_nfe_indPres"].ToString() == "9") Nota_Fiscal_Eletronica.Presenca_Comprador = clsNota_Fiscal_Eletronica.eindPres.Operacao_nao_presencial_outros;                        
            
            // The protocol and the batch receipt are copied as untrimmed text.
            // Carregar_Por_Protocolo later sends this same protocol text back.
            Nota_Fiscal_Eletronica.Numero_Protocolo_Autorizacao = dsQry.Tables[0].Rows[0]["fiou_nfe_protocolo"].ToString();
            Nota_Fiscal_Eletronica.Numero_Recibo_Lote = dsQry.Tables[0].Rows[0]["fiou_nfe_lote_recibo"].ToString();
            // A NULL or non-numeric RPS number falls back to 0 instead of failing the load.
            try
            {
                Nota_Fiscal_Eletronica.Numero_RPS = Convert.ToInt32(dsQry.Tables[0].Rows[0]["fiex_nfse_numero_rps"]);
            }
            catch
            {
                Nota_Fiscal_Eletronica.Numero_RPS = 0;
            }

            try
            {
                // The internal NFS-e batch number has the same fallback as the RPS number: NULL or
                // non-numeric becomes 0.
                Nota_Fiscal_Eletronica.Numero_Lote_NFSe_Interno = Convert.ToInt32(dsQry.Tables[0].Rows[0]["fiex_nfse_lote_interno"]);
            }
            catch
            {
                Nota_Fiscal_Eletronica.Numero_Lote_NFSe_Interno = 0;
            }

            Nota_Fiscal_Eletronica.Numero_Serie_Equipamento_SAT = dsQry.Tables[0].Rows[0]["fiex_sat_nro_equipamento"].ToString();


            // IE_ST, tpNFCredito and tpNFDebito are copied untrimmed, exactly as stored.
            IE_ST = dsQry.Tables[0].Rows[0]["fiex_ie_st"].ToString();

            Nota_Fiscal_Eletronica.tpNFCredito = dsQry.Tables[0].Rows[0]["fiex_tpNFCredito"].ToString();
            Nota_Fiscal_Eletronica.tpNFDebito = dsQry.Tables[0].Rows[0]["fiex_tpNFDebito"].ToString();





            
            #region Destinatário


            // The recipient address and city are rebuilt from the text stored on the invoice, not
            // from the current client record. Country and state are loaded first because the city
            // lookup uses both.
            Destinatario.Endereco.Logradouro = dsQry.Tables[0].Rows[0]["fiou_deli_adrr"].ToString();
            Destinatario.Endereco.Numero = dsQry.Tables[0].Rows[0]["fiou_deli_numb"].ToString();
            Destinatario.Endereco.Bairro = dsQry.Tables[0].Rows[0]["fiou_deli_neib"].ToString();
            Destinatario.Endereco.Complemento = dsQry.Tables[0].Rows[0]["fiou_deli_comp"].ToString();
            Destinatario.Endereco.CEP = Texto.Pegar_Numeros(dsQry.Tables[0].Rows[0]["fiou_deli_zip"].ToString());
            // Each lookup runs on this invoice's connection, so one invoice load makes extra
            // queries for country, state and city in addition to the main row.
            clsPais objPais = new clsPais(mySessao, myConexao);
            objPais.Nome = dsQry.Tables[0].Rows[0]["fiou_deli_coun"].ToString();
            objPais.Carregar();
            clsUF objUF = new clsUF(mySessao, myConexao);
            objUF.Sigla = dsQry.Tables[0].Rows[0]["fiou_deli_stat"].ToString();
            objUF.Carregar();
            clsCidade objCidade = new clsCidade(mySessao, myConexao);
            objCidade.Nome = dsQry.Tables[0].Rows[0]["fiou_deli_city"].ToString();
            objCidade.UF = objUF;
            objCidade.Pais = objPais;
            objCidade.Carregar();
            Destinatario.Endereco.Cidade = objCidade;

            // State "EX" marks a foreign recipient. The first document is then kept as a foreign
            // ID, and CNPJ and CPF are cleared.
            if (dsQry.Tables[0].Rows[0]["fiou_deli_stat"].ToString() != "EX")
            {
                // A 14-digit document is treated as a CNPJ (company) and an 11-digit one as a CPF
                // (person). Any other length leaves the person type Desconhecido.
                if (ExtString.CALTARIX_Pegar_CNPJ_Sem_Formatacao(dsQry.Tables[0].Rows[0]["fiou_cust_docu_01"].ToString()).Length == 14)
                {
                    Destinatario.CNPJ = ExtString.CALTARIX_Pegar_CNPJ_Sem_Formatacao(dsQry.Tables[0].Rows[0]["fiou_cust_docu_01"].ToString());
                    Destinatario.CPF = string.Empty;
                    Destinatario.ID_Estrangeiro = string.Empty;
                    Destinatario.Tipo_Pessoa = clsNota_Fiscal_Propria_Destinatario.eTipo_Pessoa.Pessoa_Juridica;
                }
                else if (Texto.Pegar_Numeros(dsQry.Tables[0].Rows[0]["fiou_cust_docu_01"].ToString()).Length == 11)
                {
                    Destinatario.CNPJ = string.Empty;
                    Destinatario.CPF = Texto.Pegar_Numeros(dsQry.Tables[0].Rows[0]["fiou_cust_docu_01"].ToString());
                    Destinatario.ID_Estrangeiro = string.Empty;
                    Destinatario.Tipo_Pessoa = clsNota_Fiscal_Propria_Destinatario.eTipo_Pessoa.Pessoa_Fisica;                                         
                }
                else
                {
                    Destinatario.CNPJ = string.Empty;
                    Destinatario.CPF = string.Empty;
                    Destinatario.ID_Estrangeiro = string.Empty;
                    Destinatario.Tipo_Pessoa = clsNota_Fiscal_Propria_Destinatario.eTipo_Pessoa.Desconhecido;
                }
            }
            else
            {
                Destinatario.CNPJ = string.Empty;
                Destinatario.CPF = string.Empty;
                // A foreign ID is trimmed but otherwise kept as typed, with any letters and
                // punctuation.
                Destinatario.ID_Estrangeiro = dsQry.Tables[0].Rows[0]["fiou_cust_docu_01"].ToString().Trim();
                Destinatario.Tipo_Pessoa = clsNota_Fiscal_Propria_Destinatario.eTipo_Pessoa.Desconhecido;                    
            }

            if (string.IsNullOrWhiteSpace(dsQry.Tables[0].Rows[0]["fiou_cust_docu_02"].ToString()) == false)
            {
                // The second document is an IE only for companies, and the literal "ISENTO" is
                // kept as text instead of being stripped to digits. For anyone else it is read as
                // an RG.
                if (Destinatario.Tipo_Pessoa == clsNota_Fiscal_Propria_Destinatario.eTipo_Pessoa.Pessoa_Juridica)
                {
                    if(dsQry.Tables[0].Rows[0]["fiou_cust_docu_02"].ToString().Trim().ToUpper()=="ISENTO")
                    {
                        Destinatario.IE = "ISENTO";
                        Destinatario.RG = string.Empty;
                    }
                    else
                    {                        
                        Destinatario.IE = Texto.Pegar_Numeros(dsQry.Tables[0].Rows[0]["fiou_cust_docu_02"].ToString());
                        Destinatario.RG = string.Empty;
                    }                    
                }
                else
                {
                    Destinatario.IE = string.Empty;
                    Destinatario.RG = Texto.Pegar_Numeros(dsQry.Tables[0].Rows[0]["fiou_cust_docu_02"].ToString());
                }
            }
            else
            {
                Destinatario.IE = string.Empty;
                Destinatario.RG = string.Empty;
            }
            // The third document is kept as trimmed text, with no filtering to digits.
            Destinatario.IP = dsQry.Tables[0].Rows[0]["fiou_cust_docu_03"].ToString().Trim();
            // The SUFRAMA value is reduced to digits when present and emptied when blank, so a
            // value from an earlier load does not remain.
            if (string.IsNullOrWhiteSpace(dsQry.Tables[0].Rows[0]["fiou_cust_suframa"].ToString()) == false)
            {
                Destinatario.SUFRAMA = Texto.Pegar_Numeros(dsQry.Tables[0].Rows[0]["fiou_cust_suframa"].ToString());
            }
            else
            {
                Destinatario.SUFRAMA = string.Empty;
            }
            // The company name is not trimmed here, while the _Gravado copy further down is
            // trimmed.
            Destinatario.Razao_Social = dsQry.Tables[0].Rows[0]["fiou_cust_desc"].ToString();
            // The fixed customer key together with a distributor key marks a supplier recipient,
            // which is the same convention Salvar writes. In that case the supplier's NFe email
            // column is used instead of the client's.
            if (dsQry.Tables[0].Rows[0]["fiou_cust_fkey"].ToString() == "01000000" && dsQry.Tables[0].Rows[0]["fiou_dist_fkey"].ToString() != string.Empty)
            {
                // The email comes from the supplier column of the same row, so the result set must
                // carry both the client and the supplier email columns.
                Destinatario.Email_NFe = dsQry.Tables[0].Rows[0]["dist_nfe_mail"].ToString().Trim();
                clsFornecedor objCustFornecedorFkey = new clsFornecedor(mySessao, myConexao);
                objCustFornecedorFkey.ID = dsQry.Tables[0].Rows[0]["fiou_dist_fkey"].ToString();
                objCustFornecedorFkey.Carregar();
                // Cliente and Fornecedor are set as a pair, together with the Eh_ flags, so
                // exactly one of them is non-null after a load.
                Destinatario.Cliente = null;
                Destinatario.Fornecedor = objCustFornecedorFkey;
                Destinatario.Eh_Cliente = false;
                Destinatario.Eh_Fornecedor = true;
            }
            else
            {
                Destinatario.Email_NFe = dsQry.Tables[0].Rows[0]["cust_email_nfe"].ToString().Trim();
                // Every row that does not have both the fixed customer key and a distributor key
                // is treated as a client. This includes a row with the fixed key but an empty
                // distributor key.
                clsCliente objCustFkey = new clsCliente(mySessao, myConexao);
                objCustFkey.ID = dsQry.Tables[0].Rows[0]["fiou_cust_fkey"].ToString();
                objCustFkey.Carregar();
                Destinatario.Cliente = objCustFkey;
                Destinatario.Fornecedor = null;
                Destinatario.Eh_Cliente = true;
                Destinatario.Eh_Fornecedor = false;
            }
            // Keeps only the first address of a semicolon-separated list, trimmed, so 'one ; two'
            // becomes 'one'. An empty value stays empty.
            if (Destinatario.Email_NFe.Split(new char[] { ';' }).Length != 0) Destinatario.Email_NFe = Destinatario.Email_NFe.Split(new char[] { ';' })[0].Trim();
            Destinatario.Telefone = Texto.Pegar_Numeros(dsQry.Tables[0].Rows[0]["fiou_cust_phon"].ToString());
            #endregion
            #region Destinatário_Gravado
            // The _Gravado objects hold the trimmed text exactly as stored on the invoice,
            // separate from the resolved objects above.
            Destinatario_Gravado = new clsNota_Fiscal_Propria_Destinatario_Gravado();
            Destinatario_Gravado.Razao_Social = dsQry.Tables[0].Rows[0]["fiou_cust_desc"].ToString().Trim();
            Destinatario_Gravado.Documento_1 = dsQry.Tables[0].Rows[0]["fiou_cust_docu_01"].ToString().Trim();
            Destinatario_Gravado.Documento_2 = dsQry.Tables[0].Rows[0]["fiou_cust_docu_02"].ToString().Trim();
            Destinatario_Gravado.Documento_3 = dsQry.Tables[0].Rows[0]["fiou_cust_docu_03"].ToString().Trim();
            Destinatario_Gravado.SUFRAMA = dsQry.Tables[0].Rows[0]["fiou_cust_suframa"].ToString().Trim();
            Destinatario_Gravado.Telefone = dsQry.Tables[0].Rows[0]["fiou_cust_phon"].ToString().Trim();
            Destinatario_Gravado.Logradouro = dsQry.Tables[0].Rows[0]["fiou_deli_adrr"].ToString().Trim();
            Destinatario_Gravado.Numero = dsQry.Tables[0].Rows[0]["fiou_deli_numb"].ToString().Trim();
            Destinatario_Gravado.Complemento = dsQry.Tables[0].Rows[0]["fiou_deli_comp"].ToString().Trim();
            Destinatario_Gravado.Bairro = dsQry.Tables[0].Rows[0]["fiou_deli_neib"].ToString().Trim();
            Destinatario_Gravado.CEP = dsQry.Tables[0].Rows[0]["fiou_deli_zip"].ToString().Trim();
            Destinatario_Gravado.Cidade = dsQry.Tables[0].Rows[0]["fiou_deli_city"].ToString().Trim();
            Destinatario_Gravado.UF = dsQry.Tables[0].Rows[0]["fiou_deli_stat"].ToString().Trim();
            Destinatario_Gravado.Pais = dsQry.Tables[0].Rows[0]["fiou_deli_coun"].ToString().Trim();
            #endregion
            #region Entrega_Gravado
            // A new snapshot object is created on every load, so when no delivery row exists no
            // field from an earlier invoice remains.
            Entrega_Gravado = new clsNota_Fiscal_Propria_Entrega_Gravado();
            // A non-empty delivery key means a delivery address row exists. Without it
            // Entrega_Gravado keeps Existe false and empty fields.
            if (!string.IsNullOrWhiteSpace(dsQry.Tables[0].Rows[0]["fdodl_fiou_fkey"].ToString()))
            {
                Entrega_Gravado.Existe = true;
                // Among the delivery columns only the identification goes through the optional
                // helper. All the others are read directly and must exist.
                Entrega_Gravado.Identificacao = _Pegar_Coluna_Opcional(dsQry, "fdodl_entrega_identificacao");
                Entrega_Gravado.Nome = dsQry.Tables[0].Rows[0]["fdodl_entrega_xNome"].ToString().Trim();
                Entrega_Gravado.Documento = dsQry.Tables[0].Rows[0]["fdodl_entrega_cpf_cnpj"].ToString().Trim();
                Entrega_Gravado.IE = dsQry.Tables[0].Rows[0]["fdodl_entrega_IE"].ToString().Trim();
                Entrega_Gravado.Telefone = dsQry.Tables[0].Rows[0]["fdodl_entrega_fone"].ToString().Trim();
                Entrega_Gravado.Email =dsQry.Tables[0].Rows[0]["fdodl_entrega_email"].ToString().Trim();
                Entrega_Gravado.Logradouro = dsQry.Tables[0].Rows[0]["fdodl_entrega_adrr"].ToString().Trim();
                Entrega_Gravado.Numero = dsQry.Tables[0].Rows[0]["fdodl_entrega_numb"].ToString().Trim();
                Entrega_Gravado.Complemento = dsQry.Tables[0].Rows[0]["fdodl_entrega_comp"].ToString().Trim();
                Entrega_Gravado.Bairro = dsQry.Tables[0].Rows[0]["fdodl_entrega_neib"].ToString().Trim();
                Entrega_Gravado.CEP = dsQry.Tables[0].Rows[0]["fdodl_entrega_zip"].ToString().Trim();
                Entrega_Gravado.Cidade = dsQry.Tables[0].Rows[0]["fdodl_entrega_city"].ToString().Trim();
                Entrega_Gravado.UF = dsQry.Tables[0].Rows[0]["fdodl_entrega_stat"].ToString().Trim();
                Entrega_Gravado.Pais = dsQry.Tables[0].Rows[0]["fdodl_entrega_pais"].ToString().Trim();
            }
            #endregion
            // Same presence test as the snapshot above. Here the delivery data is parsed into the
            // Entrega object instead of being copied as text.
            if (!string.IsNullOrWhiteSpace(dsQry.Tables[0].Rows[0]["fdodl_fiou_fkey"].ToString()))
            {
                // The document length decides its type: 14 digits is a CNPJ, 11 digits is a CPF,
                // and any other length leaves both empty. Unlike the recipient, no person type is
                // set for delivery.
                if (ExtString.CALTARIX_Pegar_CNPJ_Sem_Formatacao(dsQry.Tables[0].Rows[0]["fdodl_entrega_cpf_cnpj"].ToString()).Length == 14)
                {
                    Entrega.CNPJ = ExtString.CALTARIX_Pegar_CNPJ_Sem_Formatacao(dsQry.Tables[0].Rows[0]["fdodl_entrega_cpf_cnpj"].ToString());
                    Entrega.CPF = string.Empty;
                }
                else if (CALTARIX.Funcoes.Texto.Pegar_Numeros(dsQry.Tables[0].Rows[0]["fdodl_entrega_cpf_cnpj"].ToString()).Length == 11)
                {
                    Entrega.CNPJ = string.Empty;
                    Entrega.CPF = CALTARIX.Funcoes.Texto.Pegar_Numeros(dsQry.Tables[0].Rows[0]["fdodl_entrega_cpf_cnpj"].ToString());
                }
                else
                {
                    Entrega.CNPJ = string.Empty;
                    Entrega.CPF = string.Empty;
                }
                Entrega.Endereco.Logradouro = dsQry.Tables[0].Rows[0]["fdodl_entrega_adrr"].ToString();
                Entrega.Endereco.Numero = dsQry.Tables[0].Rows[0]["fdodl_entrega_numb"].ToString();
                Entrega.Endereco.Bairro = dsQry.Tables[0].Rows[0]["fdodl_entrega_neib"].ToString();
                Entrega.Endereco.Complemento = dsQry.Tables[0].Rows[0]["fdodl_entrega_comp"].ToString();
                Entrega.Endereco.CEP = Texto.Pegar_Numeros(dsQry.Tables[0].Rows[0]["fdodl_entrega_zip"].ToString());
                Entrega.Nome = dsQry.Tables[0].Rows[0]["fdodl_entrega_xNome"].ToString().Trim();
                Entrega.Telefone = Texto.Pegar_Numeros(dsQry.Tables[0].Rows[0]["fdodl_entrega_fone"].ToString());
                Entrega.Email = dsQry.Tables[0].Rows[0]["fdodl_entrega_email"].ToString().Trim();
                // The delivery IE goes through the digit helper with no 'ISENTO' exception, unlike
                // the recipient's IE.
                Entrega.IE = Texto.Pegar_Numeros(dsQry.Tables[0].Rows[0]["fdodl_entrega_IE"].ToString());
                clsPais objEntregaPais = new clsPais(mySessao, myConexao);
                objEntregaPais.Nome = dsQry.Tables[0].Rows[0]["fdodl_entrega_pais"].ToString();
                // Country and state are looked up only when given, but the city is always loaded,
                // even with an empty name.
                if (objEntregaPais.Nome.IsNullOrWhiteSpace() == false) objEntregaPais.Carregar();
                clsUF objEntregaUF = new clsUF(mySessao, myConexao);
                objEntregaUF.Sigla = dsQry.Tables[0].Rows[0]["fdodl_entrega_stat"].ToString();
                if (objEntregaUF.Sigla.IsNullOrWhiteSpace() == false) objEntregaUF.Carregar();
                clsCidade objEntregaCity = new clsCidade(mySessao, myConexao);
                objEntregaCity.Nome = dsQry.Tables[0].Rows[0]["fdodl_entrega_city"].ToString();
                objEntregaCity.UF = objEntregaUF;
                objEntregaCity.Pais = objEntregaPais;
                objEntregaCity.Carregar();
                Entrega.Endereco.Cidade = objEntregaCity;
            }
            else
            {
                // Without a delivery row only the documents and the address text are cleared. The
                // name, phone, email, IE and city keep whatever values Entrega held before.
                Entrega.CNPJ = string.Empty;
                Entrega.CPF = string.Empty;
                Entrega.Endereco.Logradouro = string.Empty;
                Entrega.Endereco.Numero = string.Empty;
                Entrega.Endereco.Bairro = string.Empty;
                Entrega.Endereco.Complemento = string.Empty;
                Entrega.Endereco.CEP = string.Empty;
            }
            #endregion
            #region Totais
            // These totals are converted without a NULL check, so the procedure must return them
            // non-NULL.
            Total_Frete = Convert.ToDecimal(dsQry.Tables[0].Rows[0]["fiou_tran_valu"]);
            Total_Seguro = Convert.ToDecimal(dsQry.Tables[0].Rows[0]["fiou_insu_valu"]);
            Total_Despesas_Acessorias = Convert.ToDecimal(dsQry.Tables[0].Rows[0]["fiou_desp_acce"]);
            Total_Desconto = Convert.ToDecimal(dsQry.Tables[0].Rows[0]["fiou_disc_valu"]);
            Total_Produtos = Convert.ToDecimal(dsQry.Tables[0].Rows[0]["fiou_prod_valu"]);
            Total_Servicos = Convert.ToDecimal(dsQry.Tables[0].Rows[0]["fiou_serv_valu"]);
            Total_Nota = Convert.ToDecimal(dsQry.Tables[0].Rows[0]["fiou_valu"]);

            ICMS_Valor_Base = Convert.ToDecimal(dsQry.Tables[0].Rows[0]["fiou_tax1_basi_valo"]);
            ICMS_Valor = Convert.ToDecimal(dsQry.Tables[0].Rows[0]["fiou_tax1_valu"]);
            ICMS_Desonerado = Convert.ToDecimal(dsQry.Tables[0].Rows[0]["ICMS_Desonerado"]);
            IPI_Valor = Convert.ToDecimal(dsQry.Tables[0].Rows[0]["fiou_tax2_valu"]);
            ICMS_ST_Valor_Base = Convert.ToDecimal(dsQry.Tables[0].Rows[0]["fiou_base_icms_subst_trib"]);
            ICMS_ST_Valor = Convert.ToDecimal(dsQry.Tables[0].Rows[0]["fiou_valor_icms_subst_trib"]);
            ICMS_vFCP = Convert.ToDecimal(dsQry.Tables[0].Rows[0]["ICMS_vFCP"]);
            ICMS_vFCPST = Convert.ToDecimal(dsQry.Tables[0].Rows[0]["ICMS_vFCPST"]);

            // Fields read through the optional helper become zero when the column is absent or
            // empty, which lets older result sets without these columns still load.
            ICMS_vBCFCP = _Pegar_Decimal_Opcional(dsQry, "Total_vBCFCP");
            ICMS_vBCFCPST = _Pegar_Decimal_Opcional(dsQry, "Total_vBCFCPST");

            PIS_Valor = Convert.ToDecimal(dsQry.Tables[0].Rows[0]["fiou_pis_valor"]);
            COFINS_Valor = Convert.ToDecimal(dsQry.Tables[0].Rows[0]["fiou_cofins_valor"]);

            PIS_Valor_Base = _Pegar_Decimal_Opcional(dsQry, "fiou_pis_valor_bc");
            COFINS_Valor_Base = _Pegar_Decimal_Opcional(dsQry, "fiou_cofins_valor_bc");

            ISSQN_Valor = _Pegar_Decimal_Opcional(dsQry, "fiou_tax3_valu");
            IPI_Devolvido = _Pegar_Decimal_Opcional(dsQry, "Total_vIPIDevol");
            #endregion
            #region Ano Reforma Tributária
            IBSCBS_Valor_Base = _Pegar_Decimal_Opcional(dsQry, "Total_gIBSCBS_vBC");
            IBS_UF_Valor = _Pegar_Decimal_Opcional(dsQry, "Total_vIBSUF");
            IBS_Municipio_Valor = _Pegar_Decimal_Opcional(dsQry, "Total_vIBSMun");
            CBS_Valor = _Pegar_Decimal_Opcional(dsQry, "Total_vCBS");
            #endregion

            #region Retenções
            // All withholding amounts are optional columns, so a missing or empty value gives
            // zero.
            Retencao_PIS = _Pegar_Decimal_Opcional(dsQry, "fiou_pis_valor_retido_fonte");
            Retencao_COFINS = _Pegar_Decimal_Opcional(dsQry, "fiou_cofins_valor_retido_fonte");
            Retencao_CSLL = _Pegar_Decimal_Opcional(dsQry, "fiou_csll_valor_retido_fonte");
            Retencao_IRRF_Base = _Pegar_Decimal_Opcional(dsQry, "fiou_irrf_valor_retido_fonte_bc");
            Retencao_IRRF = _Pegar_Decimal_Opcional(dsQry, "fiou_irrf_valor_retido_fonte");
            Retencao_Previdencia_Base = _Pegar_Decimal_Opcional(dsQry, "fiou_prev_valor_retido_fonte_bc");
            Retencao_Previdencia = _Pegar_Decimal_Opcional(dsQry, "fiou_prev_valor_retido_fonte");
            string sCliente_Retem_ISSQN = _Pegar_Coluna_Opcional(dsQry, "cust_retem_issqn");
            // Accepts "true" in any casing or "1"; anything else, including an absent column,
            // means false.
            Cliente_Retem_ISSQN = sCliente_Retem_ISSQN.ToUpper() == "TRUE" || sCliente_Retem_ISSQN == "1";
            #endregion
            #region Retenção PIS/Cofins

            // These four ST totals are required columns converted with no NULL check, so the
            // procedure must supply non-NULL values.
            PISST_vBC = Convert.ToDecimal(dsQry.Tables[0].Rows[0]["Total_PISST_vBC"]);
            PISST_vPIS = Convert.ToDecimal(dsQry.Tables[0].Rows[0]["Total_PISST_vPIS"]);
            COFINSST_vBC = Convert.ToDecimal(dsQry.Tables[0].Rows[0]["Total_COFINSST_vBC"]);
            COFINSST_vCOFINS = Convert.ToDecimal(dsQry.Tables[0].Rows[0]["Total_COFINSST_vCOFINS"]);

            #endregion

            #region DIFAL
            // The DIFAL columns must exist in the result, but NULL is allowed and becomes zero.
            if (string.IsNullOrWhiteSpace(dsQry.Tables[0].Rows[0]["fiex_icms_vFCPUFDest"].ToString()) == false) DIFAL_vFCPUFDest = Convert.ToDecimal(dsQry.Tables[0].Rows[0]["fiex_icms_vFCPUFDest"]);
            else DIFAL_vFCPUFDest = decimal.Zero;
            if (string.IsNullOrWhiteSpace(dsQry.Tables[0].Rows[0]["fiex_icms_vICMSUFDest"].ToString()) == false) DIFAL_vICMSUFDest = Convert.ToDecimal(dsQry.Tables[0].Rows[0]["fiex_icms_vICMSUFDest"]);
            else DIFAL_vICMSUFDest = decimal.Zero;
            if (string.IsNullOrWhiteSpace(dsQry.Tables[0].Rows[0]["fiex_icms_vICMSUFRemet"].ToString()) == false) DIFAL_vICMSUFRemet = Convert.ToDecimal(dsQry.Tables[0].Rows[0]["fiex_icms_vICMSUFRemet"]);
            else DIFAL_vICMSUFRemet = decimal.Zero;
            #endregion


            //ECF_COO
            if (string.IsNullOrWhiteSpace(dsQry.Tables[0].Rows[0]["fiou_ecf_coo"].ToString()) == false)
            {
                // A non-empty COO marks the document as a coupon. The value is converted as Int32
                // and then widened into the long property.
                ECF_COO = Convert.ToInt32(dsQry.Tables[0].Rows[0]["fiou_ecf_coo"]);
                try
                {
                    // The document number of a coupon has a 3-character prefix, which Substring(3)
                    // drops. For example, "CFE0000015" becomes 15. Short or non-numeric numbers
                    // fall back to 0.
                    ECF_CCF = Convert.ToInt64(dsQry.Tables[0].Rows[0]["fiou_docu_numb"].ToString().Substring(3));
                }
                catch
                {
                    ECF_CCF = 0;
                }
            }
            else
            {
                // Without a COO both coupon counters are zero, so a value from an earlier load
                // does not remain.
                ECF_COO = 0;
                ECF_CCF = 0;
            }
            #region Transporte_Gravado
            // The carrier snapshot keeps the stored text of every carrier column whether or not a
            // carrier key exists. Transporte, further down, is filled only when a key exists.
            Transporte_Gravado = new clsNota_Fiscal_Propria_Transporte_Gravado();
            Transporte_Gravado.Tipo_Frete = dsQry.Tables[0].Rows[0]["fiou_carr_paid"].ToString().Trim();
            Transporte_Gravado.Documento_1 = dsQry.Tables[0].Rows[0]["fiou_carr_docu_01"].ToString().Trim();
            Transporte_Gravado.Documento_2 = dsQry.Tables[0].Rows[0]["fiou_carr_docu_02"].ToString().Trim();
            Transporte_Gravado.Logradouro = dsQry.Tables[0].Rows[0]["fiou_carr_adrr"].ToString().Trim();
            Transporte_Gravado.Numero = dsQry.Tables[0].Rows[0]["fiou_carr_numb"].ToString().Trim();
            Transporte_Gravado.Complemento = dsQry.Tables[0].Rows[0]["fiou_carr_comp"].ToString().Trim();
            Transporte_Gravado.Bairro = dsQry.Tables[0].Rows[0]["fiou_carr_neib"].ToString().Trim();
            Transporte_Gravado.CEP = dsQry.Tables[0].Rows[0]["fiou_carr_zip"].ToString().Trim();
            Transporte_Gravado.Cidade = dsQry.Tables[0].Rows[0]["fiou_carr_city"].ToString().Trim();
            Transporte_Gravado.UF = dsQry.Tables[0].Rows[0]["fiou_carr_stat"].ToString().Trim();

            // Accepts 'true' in any casing or '1'. A missing column or any other text gives false.
            string sCliente_Retira = _Pegar_Coluna_Opcional(dsQry, "fiex_cust_retira");
            Transporte_Gravado.Cliente_Retira =  sCliente_Retira.ToUpper() == "TRUE" || sCliente_Retira == "1";
          

            Transporte_Gravado.RNTC = dsQry.Tables[0].Rows[0]["fiex_carr_rntc"].ToString().Trim();
            Transporte_Gravado.Placa = dsQry.Tables[0].Rows[0]["fiou_carr_placa"].ToString().Trim();
            Transporte_Gravado.Placa_UF = dsQry.Tables[0].Rows[0]["fiou_carr_placa_uf"].ToString().Trim();
            Transporte_Gravado.Marca = dsQry.Tables[0].Rows[0]["fiou_carr_marc"].ToString().Trim();
            Transporte_Gravado.Especie = dsQry.Tables[0].Rows[0]["fiou_carr_espe"].ToString().Trim();
            Transporte_Gravado.Numeros = dsQry.Tables[0].Rows[0]["fiou_carr_nume"].ToString().Trim();
            // These three columns must exist, and _Pegar_Decimal turns NULL or blank into zero.
            Transporte_Gravado.Quantidade = _Pegar_Decimal(dsQry, "fiou_carr_qty"); 
            Transporte_Gravado.Peso_Bruto = _Pegar_Decimal(dsQry, "fiou_carr_peso_brut"); 
            Transporte_Gravado.Peso_Liquido = _Pegar_Decimal(dsQry, "fiou_carr_peso_liqu"); 
            
            Transporte_Gravado.Motorista_Nome = _Pegar_Coluna_Opcional(dsQry, "fiou_carr_motorista_nome"); 
            Transporte_Gravado.Motorista_RG = _Pegar_Coluna_Opcional(dsQry, "fiou_carr_motorista_rg");
            #endregion



            // The billing address columns are all optional, so a result set without them gives an
            // empty billing snapshot.
            Cobranca_Gravado = new clsNota_Fiscal_Propria_Cobranca_Gravado();
            Cobranca_Gravado.Logradouro = _Pegar_Coluna_Opcional(dsQry, "fiou_bill_adrr");
            Cobranca_Gravado.Numero = _Pegar_Coluna_Opcional(dsQry, "fiou_bill_numb");
            Cobranca_Gravado.Complemento = _Pegar_Coluna_Opcional(dsQry, "fiou_bill_comp");
            Cobranca_Gravado.Bairro = _Pegar_Coluna_Opcional(dsQry, "fiou_bill_neib");
            Cobranca_Gravado.Cidade = _Pegar_Coluna_Opcional(dsQry, "fiou_bill_city");
            Cobranca_Gravado.CEP = _Pegar_Coluna_Opcional(dsQry, "fiou_bill_zip");
            Cobranca_Gravado.UF = _Pegar_Coluna_Opcional(dsQry, "fiou_bill_stat");            

            // The NFe snapshot holds the raw codes as text, beside the enum values mapped earlier
            // into Nota_Fiscal_Eletronica. Unmapped codes are therefore still visible here.
            NFe_Gravado = new clsNota_Fiscal_Propria_NFe_Gravado();
            NFe_Gravado.Ambiente = _Pegar_Coluna_Opcional(dsQry, "fiou_nfe_ambiente");
            NFe_Gravado.Tipo_Emissao = _Pegar_Coluna_Opcional(dsQry, "fiou_nfe_tipo_emissao");
            NFe_Gravado.Finalidade = _Pegar_Coluna_Opcional(dsQry, "fiou_nfe_finalidade");
            NFe_Gravado.tpNFDebito = _Pegar_Coluna_Opcional(dsQry, "fiex_tpNFDebito");
            NFe_Gravado.tpNFCredito = _Pegar_Coluna_Opcional(dsQry, "fiex_tpNFCredito");
            NFe_Gravado.Chave_Acesso = _Pegar_Coluna_Opcional(dsQry, "fiou_nfe_chave_acesso");
            NFe_Gravado.Lote_Numero = _Pegar_Coluna_Opcional(dsQry, "fiou_nfe_lote_numero");
            NFe_Gravado.Lote_Recibo = _Pegar_Coluna_Opcional(dsQry, "fiou_nfe_lote_recibo");
            // Optional dates become MinValue when the column is missing or empty.
            NFe_Gravado.Lote_Data = _Pegar_Data_Opcional(dsQry, "fiou_nfe_lote_datetime");
            NFe_Gravado.Protocolo = _Pegar_Coluna_Opcional(dsQry, "fiou_nfe_protocolo");
            NFe_Gravado.Protocolo_Data = _Pegar_Data_Opcional(dsQry, "fiou_nfe_protocolo_datetime");
            NFe_Gravado.Protocolo_Denegacao = _Pegar_Coluna_Opcional(dsQry, "fiex_nfe_protocolo_denegacao");
            NFe_Gravado.Protocolo_Denegacao_Data = _Pegar_Data_Opcional(dsQry, "fiex_nfe_protocolo_denegacao_datetime");
            NFe_Gravado.XML_Arquivo = _Pegar_Coluna_Opcional(dsQry, "fiou_nfe_xml_filename");
            // Marked as attached only when a file name is recorded and the XML column is present
            // and not NULL.
            NFe_Gravado.XML_Anexado = NFe_Gravado.XML_Arquivo != string.Empty && dsQry.Tables[0].Columns.Contains("fiou_nfe_xml")
                                                                                       && !dsQry.Tables[0].Rows[0]["fiou_nfe_xml"].Equals(DBNull.Value);
            NFe_Gravado.Situacao = _Pegar_Coluna_Opcional(dsQry, "fiou_nfe_situacao");
            NFe_Gravado.QRCode = _Pegar_Coluna_Opcional(dsQry, "fiex_nfe_qrCode");
            NFe_Gravado.NFSe_URL = _Pegar_Coluna_Opcional(dsQry, "fiex_nfse_url");

            #region Cancelar
            NFe_Gravado.Cancelamento_Solicitado_Data = _Pegar_Data_Opcional(dsQry, "fiou_nfe_ped_canc_date");
            NFe_Gravado.Cancelamento_Protocolo = _Pegar_Coluna_Opcional(dsQry, "fiou_nfe_canc_protocolo");
            NFe_Gravado.Cancelamento_Data = _Pegar_Data_Opcional(dsQry, "fiou_nfe_canc_datetime");
            NFe_Gravado.Cancelamento_XML_Arquivo = _Pegar_Coluna_Opcional(dsQry, "fiou_nfe_canc_xml_filename");
            // Uses the same attachment rule as the authorized XML: both a file name and a non-NULL
            // cancellation XML column are needed.
            NFe_Gravado.Cancelamento_XML_Anexado = NFe_Gravado.Cancelamento_XML_Arquivo != string.Empty && dsQry.Tables[0].Columns.Contains("fiou_nfe_canc_xml")
                                                                                       && !dsQry.Tables[0].Rows[0]["fiou_nfe_canc_xml"].Equals(DBNull.Value);
            #endregion




            // Freight codes E, D, T, 3, 4 and S are mapped. Any other code leaves Tipo_Frete at
            // its previous value, which is Sem_Frete on a new object.
            if (dsQry.Tables[0].Rows[0]["fiou_carr_paid"].ToString().Trim() == "E")
            {
                Tipo_Frete = eTipoFrete.Emitente;
            }
            else if (dsQry.Tables[0].Rows[0]["fiou_carr_paid"].ToString().Trim() == "D")
            {
                Tipo_Frete = eTipoFrete.Destinatario;
            }
            else if (dsQry.Tables[0].Rows[0]["fiou_carr_paid"].ToString().Trim() == "T")
            {
                Tipo_Frete = eTipoFrete.Terceiros;
            }
            else if (dsQry.Tables[0].Rows[0]["fiou_carr_paid"].ToString().Trim() == "3")
            {
                Tipo_Frete = eTipoFrete.Proprio_Por_Conta_Remetente;
            }
            else if (dsQry.Tables[0].Rows[0]["fiou_carr_paid"].ToString().Trim() == "4")
            {
                Tipo_Frete = eTipoFrete.Proprio_Por_Conta_Destinatario;
            }
            else if (dsQry.Tables[0].Rows[0]["fiou_carr_paid"].ToString().Trim() == "S")
            {
                Tipo_Frete = eTipoFrete.Sem_Frete;
            }
            #region Transporte
            // The carrier key is set and its cached object cleared before the carrier block,
            // because the Transportadora getter used below loads by this key.
            myFiou_carr_fkey = dsQry.Tables[0].Rows[0]["fiou_carr_fkey"].ToString();
            myTransportadora = null;
            if (string.IsNullOrWhiteSpace(myFiou_carr_fkey) == false)
            {
                Transporte.Endereco.Logradouro = dsQry.Tables[0].Rows[0]["fiou_carr_adrr"].ToString();
                Transporte.Endereco.Numero = dsQry.Tables[0].Rows[0]["fiou_carr_numb"].ToString();
                Transporte.Endereco.Bairro = dsQry.Tables[0].Rows[0]["fiou_carr_neib"].ToString();
                Transporte.Endereco.Complemento = dsQry.Tables[0].Rows[0]["fiou_carr_comp"].ToString();
                Transporte.Endereco.CEP = Texto.Pegar_Numeros(dsQry.Tables[0].Rows[0]["fiou_carr_zip"].ToString());
                clsPais objPaisTransporte = new clsPais(mySessao, myConexao);
                // The carrier's country is always loaded as "BRASIL". The city is loaded only when
                // both the state and the city name are present.
                objPaisTransporte.Nome = "BRASIL";
                objPaisTransporte.Carregar();
                clsUF objUFTransporte = new clsUF(mySessao, myConexao);
                objUFTransporte.Sigla = dsQry.Tables[0].Rows[0]["fiou_carr_stat"].ToString();
                // Without a state, neither the state nor the city is loaded and Endereco.Cidade
                // keeps its previous value. The same happens when the state exists but the city
                // name is empty.
                if (string.IsNullOrWhiteSpace(objUFTransporte.Sigla) == false)
                {
                    objUFTransporte.Carregar();
                    clsCidade objCidadeTransporte = new clsCidade(mySessao, myConexao);
                    objCidadeTransporte.Nome = dsQry.Tables[0].Rows[0]["fiou_carr_city"].ToString();
                    objCidadeTransporte.UF = objUFTransporte;
                    objCidadeTransporte.Pais = objPaisTransporte;
                    if (string.IsNullOrWhiteSpace(objCidadeTransporte.Nome) == false)
                    {
                        objCidadeTransporte.Carregar();
                        Transporte.Endereco.Cidade = objCidadeTransporte;
                    }
                }
                // Same 14/11 length rule as for the recipient, and it also sets the carrier's
                // person type, which the IE/RG choice below depends on.
                if (ExtString.CALTARIX_Pegar_CNPJ_Sem_Formatacao(dsQry.Tables[0].Rows[0]["fiou_carr_docu_01"].ToString()).Length == 14)
                {
                    Transporte.CNPJ = ExtString.CALTARIX_Pegar_CNPJ_Sem_Formatacao(dsQry.Tables[0].Rows[0]["fiou_carr_docu_01"].ToString());
                    Transporte.CPF = string.Empty;
                    Transporte.Tipo_Pessoa = clsNota_Fiscal_Propria_Transporte.eTipo_Pessoa.Pessoa_Juridica;
                }
                else if (Texto.Pegar_Numeros(dsQry.Tables[0].Rows[0]["fiou_carr_docu_01"].ToString()).Length == 11)
                {
                    Transporte.CNPJ = string.Empty;
                    Transporte.CPF = Texto.Pegar_Numeros(dsQry.Tables[0].Rows[0]["fiou_carr_docu_01"].ToString());
                    Transporte.Tipo_Pessoa = clsNota_Fiscal_Propria_Transporte.eTipo_Pessoa.Pessoa_Fisica;
                }
                else
                {
                    Transporte.CNPJ = string.Empty;
                    Transporte.CPF = string.Empty;
                    Transporte.Tipo_Pessoa = clsNota_Fiscal_Propria_Transporte.eTipo_Pessoa.Desconhecido;
                }
                if (string.IsNullOrWhiteSpace(dsQry.Tables[0].Rows[0]["fiou_carr_docu_02"].ToString()) == false)
                {
                    if (Transporte.Tipo_Pessoa == clsNota_Fiscal_Propria_Transporte.eTipo_Pessoa.Pessoa_Juridica)
                    {
                        // 'ISENTO' is matched after trimming and upper-casing, so ' isento '
                        // counts as well.
                        if (dsQry.Tables[0].Rows[0]["fiou_carr_docu_02"].ToString().Trim().ToUpper() == "ISENTO")
                        {
                            Transporte.IE = "ISENTO";
                            Transporte.RG = string.Empty;
                        }
                        else
                        {                            
                            Transporte.IE = Texto.Pegar_Numeros(dsQry.Tables[0].Rows[0]["fiou_carr_docu_02"].ToString());
                            Transporte.RG = string.Empty;
                        }                        
                    }
                    else
                    {
                        Transporte.IE = string.Empty;
                        // Unlike the recipient, a carrier's RG keeps the trimmed text instead of
                        // digits only.
                        Transporte.RG = dsQry.Tables[0].Rows[0]["fiou_carr_docu_02"].ToString().Trim();
                    }
                }
                else
                {
                    Transporte.IE = string.Empty;
                    Transporte.RG = string.Empty;
                }
                // The company name comes from the carrier record, loaded lazily here, not from
                // text stored on the invoice.
                Transporte.Razao_Social = Transportadora.Razao_Social;

            }
            else
            {
                Transporte.Endereco.Logradouro = string.Empty;
                Transporte.Endereco.Numero = string.Empty;
                Transporte.Endereco.Bairro = string.Empty;
                Transporte.Endereco.Complemento = string.Empty;
                Transporte.Endereco.CEP = string.Empty;
                // Without a carrier, empty country, state and city objects are created so that
                // callers reading Endereco.Cidade.UF.Sigla get empty text instead of null.
                Transporte.Endereco.Cidade = new clsCidade(mySessao, myConexao);
                Transporte.Endereco.Cidade.Pais = new clsPais(mySessao, myConexao);
                Transporte.Endereco.Cidade.Pais.Nome = string.Empty;
                Transporte.Endereco.Cidade.UF = new clsUF(mySessao, myConexao);
                Transporte.Endereco.Cidade.UF.Sigla = string.Empty;
                Transporte.Endereco.Cidade.Nome = string.Empty;
                Transporte.CNPJ = string.Empty;
                Transporte.CPF = string.Empty;
                Transporte.Tipo_Pessoa = clsNota_Fiscal_Propria_Transporte.eTipo_Pessoa.Desconhecido;
                Transporte.IE = string.Empty;
                Transporte.RG = string.Empty;
                Transporte.Razao_Social = string.Empty;
            }

            // Plate, RNTC, vehicle state and volume data are set whether or not a carrier key
            // exists.
            Transporte.Veiculo_Placa = dsQry.Tables[0].Rows[0]["fiou_carr_placa"].ToString().Trim();
            Transporte.RNTC = dsQry.Tables[0].Rows[0]["fiex_carr_rntc"].ToString().Trim();
            // A new state object with only Sigla set. It is not loaded from the database.
            Transporte.Veiculo_UF = new clsUF(mySessao, myConexao);
            Transporte.Veiculo_UF.Sigla = dsQry.Tables[0].Rows[0]["fiou_carr_placa_uf"].ToString().Trim();
            int iCarr_qty = 0;
            // A quantity that does not parse as an integer, such as "2.5" or empty, is stored as
            // "0".
            if (int.TryParse(dsQry.Tables[0].Rows[0]["fiou_carr_qty"].ToString(), out iCarr_qty)) Transporte.Quantidade = iCarr_qty.ToString();
            else Transporte.Quantidade = "0";
            Transporte.Especie = dsQry.Tables[0].Rows[0]["fiou_carr_espe"].ToString().Trim();
            Transporte.Marca = dsQry.Tables[0].Rows[0]["fiou_carr_marc"].ToString().Trim();
            Transporte.Numeros = dsQry.Tables[0].Rows[0]["fiou_carr_nume"].ToString().Trim();
            // A NULL or blank weight becomes zero. Any other text goes to Convert.ToDecimal, which
            // throws if it is not numeric.
            if (string.IsNullOrWhiteSpace(dsQry.Tables[0].Rows[0]["fiou_carr_peso_liqu"].ToString()) == false)
            {
                Transporte.Peso_Liquido = Convert.ToDecimal(dsQry.Tables[0].Rows[0]["fiou_carr_peso_liqu"]);
            }
            else
            {
                Transporte.Peso_Liquido = decimal.Zero;
            }
            if (string.IsNullOrWhiteSpace(dsQry.Tables[0].Rows[0]["fiou_carr_peso_brut"].ToString()) == false)
            {
                Transporte.Peso_Bruto = Convert.ToDecimal(dsQry.Tables[0].Rows[0]["fiou_carr_peso_brut"]);
            }
            else
            {
                Transporte.Peso_Bruto = decimal.Zero;
            }
            #endregion

        // Setting Carregar_Colecoes to false skips items, receivables, referenced documents and
        // XML access entries, so those lists stay as they were.
        if(Carregar_Colecoes == false) return;

            // Each collection is queried by Pkey, which must be set first; it was set earlier in
            // this method.
            _Carregar_Itens();
            // Each of these loaders replaces its list with a new one, so an invoice with no rows
            // of a kind ends up with an empty list, not the previous invoice's list.
            _Carregar_Titulos();
            _Carregar_Notas_Referenciadas();
            _Carregar_Documentos_Arrecadacao_Referenciado();
            _Carregar_Acesso_XML();
        }

        /// <summary>
        /// Returns empty text when the column is missing from the result, and otherwise the trimmed
        /// value. NULL also becomes empty.
        /// </summary>
        private string _Pegar_Coluna_Opcional(DataSet dsQry, string sColuna)
        {
            if (dsQry.Tables[0].Columns.Contains(sColuna) == false) return string.Empty;
            else return dsQry.Tables[0].Rows[0][sColuna].ToString().Trim();
        }

        /// <summary>
        /// Built on _Pegar_Coluna_Opcional, so a missing column, NULL and whitespace all give
        /// MinValue. Any other value is converted, and text that cannot be parsed throws.
        /// </summary>
        private DateTime _Pegar_Data_Opcional(DataSet dsQry, string sColuna)
        {
            if (_Pegar_Coluna_Opcional(dsQry, sColuna) == string.Empty) return DateTime.MinValue;
            else return Convert.ToDateTime(dsQry.Tables[0].Rows[0][sColuna]);
        }

        /// <summary>
        /// Same rule for decimals: a missing, NULL or blank value gives zero, and anything else
        /// goes to Convert.ToDecimal.
        /// </summary>
        private decimal _Pegar_Decimal_Opcional(DataSet dsQry, string sColuna)
        {
            if (_Pegar_Coluna_Opcional(dsQry, sColuna) == string.Empty) return decimal.Zero;
            else return Convert.ToDecimal(dsQry.Tables[0].Rows[0][sColuna]);
        }

        /// <summary>
        /// Unlike the optional helpers, this one requires the column to exist and only treats NULL
        /// or whitespace as zero.
        /// </summary>
        private decimal _Pegar_Decimal(DataSet dsQry, string sColuna)
        {
            if (dsQry.Tables[0].Rows[0][sColuna].ToString().IsNullOrWhiteSpace()) return decimal.Zero;
            else return Convert.ToDecimal(dsQry.Tables[0].Rows[0][sColuna]);
        }

        /// <summary>
        /// Each item is loaded individually by its key, which costs one round trip per item.
        /// </summary>
        private void _Carregar_Itens()
        {
            Stored_Procedure objsp = new Stored_Procedure("sp_EVRANO_clsNota_Fiscal_Propria_Item_Carregar_Itens");
            objsp.Adicionar_Parametro("@fiot_fiou_fkey", SqlDbType.Char, Pkey, false);
            myConexao.Carregar_Stored_Procedure(objsp);

            // The new list replaces the old one before filling, so items from a previous invoice
            // are dropped even when this one has none.
            myItens = new List<clsNota_Fiscal_Propria_Item>();
            foreach (DataRow drItem in objsp.Retorno_DataSet.Tables[0].Rows)
            {
                clsNota_Fiscal_Propria_Item objItem = new clsNota_Fiscal_Propria_Item(mySessao, myConexao);
                objItem.Pkey = drItem["fiot_pkey"].ToString();
                objItem.Carregar();
                myItens.Add(objItem);
            }
            objsp = null;
        }

        /// <summary>
        /// Loads the receivables linked to the invoice, each by its own key, which costs one extra
        /// query per receivable.
        /// </summary>
        private void _Carregar_Titulos()
        {
            Stored_Procedure objsp = new Stored_Procedure("sp_EVRANO_clsNota_Fiscal_Propria_Carregar_Duplicatas");
            objsp.Adicionar_Parametro("@tore_fiou_fkey", SqlDbType.Char, Pkey, false);
            myConexao.Carregar_Stored_Procedure(objsp);

            myTitulos_Receber = new List<clsTitulo_Receber>();
            foreach (DataRow drTitulo in objsp.Retorno_DataSet.Tables[0].Rows)
            {
                clsTitulo_Receber objTitulo = new clsTitulo_Receber(mySessao, myConexao);
                objTitulo.Pkey = drTitulo["tore_pkey"].ToString();
                objTitulo.Carregar();
                myTitulos_Receber.Add(objTitulo);
            }
            objsp = null;
        }

        /// <summary>
        /// The first result table holds ordinary references and the second holds advance-payment
        /// references. A row links to an own invoice, a third-party invoice or a typed key, checked
        /// in that order, and a row with none of them is skipped.
        /// </summary>
        private void _Carregar_Notas_Referenciadas()
        {
            Stored_Procedure objsp = new Stored_Procedure("sp_clsNota_Fiscal_Propria_Carregar_Notas_Referenciadas");
            objsp.Adicionar_Parametro("@fiou_pkey", SqlDbType.Char, Pkey, false);
            myConexao.Carregar_Stored_Procedure(objsp);

            myNotas_Fiscais_Referenciadas = new List<clsNota_Fiscal_Referenciada>();
            foreach (DataRow drReferencia in objsp.Retorno_DataSet.Tables[0].Rows)
            {
                clsNota_Fiscal_Referenciada objReferencia = null;
                if (string.IsNullOrWhiteSpace(drReferencia["fdorf_referenciada_fiou_fkey"].ToString()) == false)
                {
                    // Loading a referenced own invoice runs its full Carregar, collections
                    // included unless they are turned off.
                    clsNota_Fiscal_Propria objPropria = new clsNota_Fiscal_Propria(mySessao, myConexao);
                    // The referenced invoice shares the session and the connection. Its Carregar
                    // takes the Pkey path because its ID is still int.MinValue.
                    objPropria.Pkey = drReferencia["fdorf_referenciada_fiou_fkey"].ToString();
                    objPropria.Carregar();
                    objReferencia = new clsNota_Fiscal_Referenciada();
                    objReferencia.Nota_Fiscal_Propria = objPropria;
                }
                else if (string.IsNullOrWhiteSpace(drReferencia["fdorf_referenciada_fiin_fkey"].ToString()) == false)
                {
                    clsNota_Fiscal_Terceiros objTerceiros = new clsNota_Fiscal_Terceiros(mySessao, myConexao);
                    objTerceiros.Pkey = drReferencia["fdorf_referenciada_fiin_fkey"].ToString();
                    objTerceiros.Carregar();
                    objReferencia = new clsNota_Fiscal_Referenciada();
                    objReferencia.Nota_Fiscal_Terceiros = objTerceiros;
                }
                else if (string.IsNullOrWhiteSpace(drReferencia["fdorf_referenciada_chave_acesso_avulsa"].ToString()) == false)
                {
                    objReferencia = new clsNota_Fiscal_Referenciada();
                    objReferencia.Chave_Acesso_Manual = drReferencia["fdorf_referenciada_chave_acesso_avulsa"].ToString();
                }

                if (objReferencia != null) myNotas_Fiscais_Referenciadas.Add(objReferencia);
            }

            myNotas_Fiscais_Referenciadas_gPagAntecipado = new List<clsNota_Fiscal_Referenciada>();
            // Tables[1] is read without a check, so the procedure must return a second result set
            // even when it is empty.
            foreach (DataRow drReferencia in objsp.Retorno_DataSet.Tables[1].Rows)
            {
                clsNota_Fiscal_Referenciada objReferencia = null;
                if (drReferencia["gPagAntecipado_referenciada_fiou_id"].Equals(DBNull.Value) == false)
                {
                    clsNota_Fiscal_Propria objPropria = new clsNota_Fiscal_Propria(mySessao, myConexao);
                    // Advance-payment references carry numeric IDs instead of text keys, so the ID
                    // path of Carregar is used here.
                    objPropria.ID = Convert.ToInt32(drReferencia["gPagAntecipado_referenciada_fiou_id"]);
                    objPropria.Carregar();
                    objReferencia = new clsNota_Fiscal_Referenciada();
                    objReferencia.Nota_Fiscal_Propria = objPropria;
                }
                else if (drReferencia["gPagAntecipado_referenciada_fiin_id"].Equals(DBNull.Value) == false)
                {
                    clsNota_Fiscal_Terceiros objTerceiros = new clsNota_Fiscal_Terceiros(mySessao, myConexao);
                    objTerceiros.ID = Convert.ToInt32(drReferencia["gPagAntecipado_referenciada_fiin_id"]);
                    objTerceiros.Carregar();
                    objReferencia = new clsNota_Fiscal_Referenciada();
                    objReferencia.Nota_Fiscal_Terceiros = objTerceiros;
                }
                else if (string.IsNullOrWhiteSpace(drReferencia["gPagAntecipado_referenciada_chave_acesso_avulsa"].ToString()) == false)
                {
                    objReferencia = new clsNota_Fiscal_Referenciada();
                    objReferencia.Chave_Acesso_Manual = drReferencia["gPagAntecipado_referenciada_chave_acesso_avulsa"].ToString();
                }

                if (objReferencia != null) myNotas_Fiscais_Referenciadas_gPagAntecipado.Add(objReferencia);
            }
        }

        /// <summary>
        /// Rebuilds the list of parties allowed to access the XML. The lengths are tested on the
        /// raw text, so a document written with punctuation matches neither 11 nor 14 and keeps the
        /// default values.
        /// </summary>
        private void _Carregar_Acesso_XML()
        {
            Stored_Procedure objsp = new Stored_Procedure("sp_EVRANO_clsNota_Fiscal_Propria_Item_Carregar_Acesso_XML");
            objsp.Adicionar_Parametro("@fiou_pkey", SqlDbType.Char, Pkey, false);
            myConexao.Carregar_Stored_Procedure(objsp);

            myAcesso_XML = new List<clsNota_Fiscal_Propria_Acesso_XML>();
            foreach (DataRow drAcesso in objsp.Retorno_DataSet.Tables[0].Rows)
            {
                clsNota_Fiscal_Propria_Acesso_XML objAcesso = new clsNota_Fiscal_Propria_Acesso_XML();
                // An 11-character value is taken as a CPF and a 14-character one as a CNPJ. Other
                // lengths leave both at the defaults of clsNota_Fiscal_Propria_Acesso_XML.
                if (drAcesso["fdoax_cnpj_cpf"].ToString().Length == 11)
                {
                    objAcesso.CPF = drAcesso["fdoax_cnpj_cpf"].ToString();
                    objAcesso.CNPJ = string.Empty;
                }
                else if (drAcesso["fdoax_cnpj_cpf"].ToString().Length == 14)
                {
                    objAcesso.CPF = string.Empty;
                    objAcesso.CNPJ = drAcesso["fdoax_cnpj_cpf"].ToString();
                }
                objAcesso.Nome = drAcesso["fdoax_nome"].ToString();
                myAcesso_XML.Add(objAcesso);
            }
            objsp = null;
        }

        /// <summary>
        /// Each referenced collection document wraps a payable that is loaded by its key, one query
        /// per row.
        /// </summary>
        private void _Carregar_Documentos_Arrecadacao_Referenciado()
        {
            Stored_Procedure objsp = new Stored_Procedure("sp_EVRANO_clsNota_Fiscal_Propria_Carregar_Documentos_Arrecadacao_Referenciado");
            objsp.Adicionar_Parametro("@fiou_pkey", SqlDbType.Char, Pkey, false);
            myConexao.Carregar_Stored_Procedure(objsp);

            myDocumentos_Arrecadacao_Referenciados = new List<clsDocumento_Arrecadacao_Referenciado>();
            foreach (DataRow drDocumento in objsp.Retorno_DataSet.Tables[0].Rows)
            {
                clsDocumento_Arrecadacao_Referenciado objDocumento = new clsDocumento_Arrecadacao_Referenciado();
                clsTitulo_Pagar objTitulo_Pagar = new clsTitulo_Pagar(mySessao, myConexao);
                objTitulo_Pagar.Pkey = drDocumento["topa_pkey"].ToString();
                objTitulo_Pagar.Carregar();
                objDocumento.Titulo_Pagar = objTitulo_Pagar;
                myDocumentos_Arrecadacao_Referenciados.Add(objDocumento);
            }
            objsp = null;
        }

        /// <summary>
        /// Stores the sent XML of a saved invoice, read from a folder and a file name. It returns
        /// false when the file is missing and true once the procedure has run.
        /// </summary>
        public bool Importar_XML_NFe_Enviado(string sCaminho, string sArquivo)
        {
            if (string.IsNullOrWhiteSpace(Pkey))
            {
                throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("ID"));
            }

            // The folder and the file name are joined by plain concatenation, so a trailing
            // backslash is added when missing. A missing file returns false without touching the
            // database.
            if (Texto.Pegar_Direita(sCaminho, 1) != "\\") sCaminho = sCaminho + "\\";
            if (File.Exists(sCaminho + sArquivo) == false) return false;

            XmlDocument objXml = new XmlDocument();
            // With a null resolver, Load does not fetch external entities or DTDs referenced by
            // the file.
            objXml.XmlResolver = null;
            objXml.Load(sCaminho + sArquivo);

            // OuterXml serializes the loaded document. With the default PreserveWhitespace of
            // false, insignificant whitespace from the file is not kept.
            string sXml = objXml.OuterXml;
            // Keeps the XML from "<NFe xmlns=" onward when that element is not at the very start,
            // dropping any wrapper before it. IndexOf returns -1 when the element is absent and 0
            // when it starts the text, and in both cases the text is left unchanged.
            if (sXml.IndexOf("<NFe xmlns=") > 0) sXml = sXml.Substring(sXml.IndexOf("<NFe xmlns=")).Trim();

            Stored_Procedure objsp = new Stored_Procedure("sp_EVRANO_clsNota_Fiscal_Propria_Importar_XML_NFe_Enviado");
            objsp.Adicionar_Parametro("@fiou_pkey", SqlDbType.Char, Pkey, false);
            objsp.Adicionar_Parametro("@fiou_nfe_xml_send_filename", SqlDbType.VarChar, sArquivo, false);
            // The XML is sent as an Xml-typed parameter, and only the file name is stored, without
            // the folder.
            objsp.Adicionar_Parametro("@fiou_nfe_xml_send", SqlDbType.Xml, sXml, false);
            myConexao.Executar_Stored_Procedure(objsp);
            objsp = null;

            return true;
        }

        /// <summary>
        /// Same steps as Importar_XML_NFe_Enviado, but it writes the authorized XML and its file
        /// name to separate parameters.
        /// </summary>
        public bool Importar_XML_NFe_Autorizado(string sCaminho, string sArquivo)
        {
            if (string.IsNullOrWhiteSpace(Pkey))
            {
                throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("ID"));
            }

            if (Texto.Pegar_Direita(sCaminho, 1) != "\\") sCaminho += "\\";
            if (File.Exists(sCaminho + sArquivo) == false) return false;

            XmlDocument objXml = new XmlDocument();
            objXml.XmlResolver = null;
            objXml.Load(sCaminho + sArquivo);

            string sXml = objXml.OuterXml;
            // Same trimming as for the sent XML. Only the NFe element and what follows it are
            // stored.
            if (sXml.IndexOf("<NFe xmlns=") > 0) sXml = sXml.Substring(sXml.IndexOf("<NFe xmlns=")).Trim();

            Stored_Procedure objsp = new Stored_Procedure("sp_EVRANO_clsNota_Fiscal_Propria_Importar_XML_NFe_Autorizado");
            objsp.Adicionar_Parametro("@fiou_pkey", SqlDbType.Char, Pkey, false);
            objsp.Adicionar_Parametro("@fiou_nfe_xml_filename", SqlDbType.VarChar, sArquivo, false);
            objsp.Adicionar_Parametro("@fiou_nfe_xml", SqlDbType.Xml, sXml, false);
            myConexao.Executar_Stored_Procedure(objsp);
            objsp = null;

            return true;
        }

        /// <summary>
        /// Requires a saved invoice, a non-empty key and a status text. Stores the key and the
        /// status together.
        /// </summary>
        public void Confirmar_Geracao_NFe(clsChave_Acesso objChave_Acesso, string sNFE_Situacao)
        {
            if (string.IsNullOrWhiteSpace(Pkey))
            {
                throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("ID"));
            }
            if (objChave_Acesso == null || string.IsNullOrWhiteSpace(objChave_Acesso.Chave_Acesso))
            {
                throw Erros.Traduzir_Erro(new ParametroInvalido_Exception("objChave_Acesso"));
            }
            if (string.IsNullOrWhiteSpace(sNFE_Situacao))
            {
                throw Erros.Traduzir_Erro(new ParametroInvalido_Exception("sNFE_Situacao"));
            }

            Stored_Procedure objsp = new Stored_Procedure("sp_EVRANO_clsNota_Fiscal_Propria_Confirmar_Geracao_NFe");
            objsp.Adicionar_Parametro("@fiou_pkey", SqlDbType.Char, Pkey, false);
            objsp.Adicionar_Parametro("@fiou_nfe_chave_acesso", SqlDbType.VarChar, objChave_Acesso.Chave_Acesso, false);
            // A parameter value of "0" sends the email flag as true; any other value, including an
            // absent one, sends false.
            if (clsParametro.Pegar(myConexao, "NFE_SEND_MAIL", "").Valor == "0") objsp.Adicionar_Parametro("@fiou_nfe_email", SqlDbType.Bit, true, false);
            else objsp.Adicionar_Parametro("@fiou_nfe_email", SqlDbType.Bit, false, false);
            objsp.Adicionar_Parametro("@fiou_nfe_situacao", SqlDbType.VarChar, sNFE_Situacao, false);
            myConexao.Executar_Stored_Procedure(objsp);
            objsp = null;
        }

        /// <summary>
        /// Changes only the NFe status text of a saved invoice. Both the key and the status are
        /// checked before the call.
        /// </summary>
        public void Atualizar_Situação_NFe(string sNFE_Situacao)
        {
            if (string.IsNullOrWhiteSpace(Pkey))
            {
                throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("ID"));
            }
            if (string.IsNullOrWhiteSpace(sNFE_Situacao))
            {
                throw Erros.Traduzir_Erro(new ParametroInvalido_Exception("sNFE_Situacao"));
            }

            Stored_Procedure objsp = new Stored_Procedure("sp_EVRANO_clsNota_Fiscal_Propria_Atualizar_Situação_NFe");
            objsp.Adicionar_Parametro("@fiou_pkey", SqlDbType.Char, Pkey, false);
            objsp.Adicionar_Parametro("@fiou_nfe_situacao", SqlDbType.VarChar, sNFE_Situacao, false);
            myConexao.Executar_Stored_Procedure(objsp);
            objsp = null;
        }

        /// <summary>
        /// Records the data of an issued coupon: access key, document number and equipment serial.
        /// sSerieSat is not checked and may be sent empty.
        /// </summary>
        public void Atualizar_Nota_CFE(string sCFE, string sNCFE, string sSerieSat)
        {
            if (string.IsNullOrWhiteSpace(Pkey))
            {
                throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("ID"));
            }
            if (string.IsNullOrWhiteSpace(sCFE))
            {
                throw Erros.Traduzir_Erro(new ParametroInvalido_Exception("sCFE"));
            }
            if (string.IsNullOrWhiteSpace(sNCFE))
            {
                throw Erros.Traduzir_Erro(new ParametroInvalido_Exception("sNCFE"));
            }

            // Removes the "CFe"/"CFE" text from the key in either casing, so only the remaining
            // characters are stored as the access key.
            sCFE = sCFE.Replace("CFe", "");
            sCFE = sCFE.Replace("CFE", "");

            Stored_Procedure objsp = new Stored_Procedure("sp_EVRANO_clsNota_Fiscal_Propria_Atualizar_Cupom_ChaveCFE");
            objsp.Adicionar_Parametro("@fiou_pkey", SqlDbType.Char, Pkey, false);
            // The document number is stored as "CFE" plus the number zero-padded to 7, so "15" is
            // stored as "CFE0000015". The CCF parsing in _Carregar_Campos removes this 3-character
            // prefix again.
            objsp.Adicionar_Parametro("@fiou_docu_numb", SqlDbType.Char, "CFE" + Texto.Preencher_Zeros(sNCFE, 7), false);
            objsp.Adicionar_Parametro("@fiou_nfe_chave_acesso", SqlDbType.Char, sCFE, false);
            objsp.Adicionar_Parametro("@fiex_sat_nro_equipamento", SqlDbType.Char, sSerieSat, false);
            myConexao.Executar_Stored_Procedure(objsp);
            objsp = null;
        }

        /// <summary>
        /// Records the current session user as the one who changed the dispatch data. mySessao must
        /// not be null here.
        /// </summary>
        public void Atualizar_Alteracao_Despacho()
        {
            if (string.IsNullOrWhiteSpace(Pkey))
            {
                throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("ID"));
            }

            Stored_Procedure objsp = new Stored_Procedure("sp_clsNota_Fiscal_Propria_Atualizar_Alteracao_Despacho");
            objsp.Adicionar_Parametro("@fiou_pkey", SqlDbType.Char, Pkey, false);
            objsp.Adicionar_Parametro("@fiou_despacho_cuse_fkey", SqlDbType.Char, mySessao.Usuario.ID, false);
            myConexao.Executar_Stored_Procedure(objsp);
        }

        /// <summary>
        /// Returns the stored access key when one exists, so a key is generated only once per
        /// invoice. Otherwise it builds a new key from the branch, emission date, fiscal series,
        /// number and a random code, then appends a check digit.
        /// </summary>
        public clsChave_Acesso Gerar_Chave_Acesso()
        {
            // A load always leaves a non-null key object, so for a loaded invoice with a stored
            // key this returns that same object unchanged.
            if (Nota_Fiscal_Eletronica.Chave_Acesso != null && string.IsNullOrWhiteSpace(Nota_Fiscal_Eletronica.Chave_Acesso.Chave_Acesso) == false)
            {
                return Nota_Fiscal_Eletronica.Chave_Acesso;
            }

            // The random code is 1 to 99999999, so it can have fewer than 8 digits. It is cut to 8
            // characters and then zero-padded to 8, for example 4521 becomes "00004521".
            string sCodigo_Numerico = Texto.Pegar_Esquerda(Numeros.Gerar_Numero_Aleatorio(1, 99999999).ToString(), 8);
            sCodigo_Numerico = Texto.Preencher_Zeros(sCodigo_Numerico, 8);

            StringBuilder sbChave = new StringBuilder();
            // The key is built in this order: state IBGE code (2), yyMM of emission (4), branch
            // CNPJ, model, series padded to 3, the rightmost 9 characters of Numero, emission type
            // (1) and the 8-digit code. When every part has its expected width, this gives 43
            // digits before the check digit.
            sbChave.Append(Texto.Pegar_Esquerda(Filial.Endereco.Cidade.UF.Codigo_IBGE, 2));
            sbChave.Append(Data_Emissao.ToString("yyMM"));
            // This reads myFilial directly. It relies on the Filial getter on the line above
            // having already loaded it.
            sbChave.Append(myFilial.CNPJ);
            // Serie_Fiscal is read through its getter, so a series known only by its key is loaded
            // here before its model and series are used.
            sbChave.Append(Serie_Fiscal.Modelo.ID);
            sbChave.Append(Texto.Preencher_Zeros(Serie_Fiscal.Serie, 3));
            // Only the rightmost 9 characters of Numero are used. A longer number loses its left
            // part, and a shorter one is appended as it is, without padding.
            sbChave.Append(Texto.Pegar_Direita(Numero, 9));
            // Series "900" always writes emission type 3, whatever Tipo_Emissao holds.
            if (Serie_Fiscal.Serie == "900") sbChave.Append("3");
            else sbChave.Append(((int)Nota_Fiscal_Eletronica.Tipo_Emissao).ToString());
            sbChave.Append(sCodigo_Numerico);

            // Modulo-11 check digit. Positions are walked from the right, and only the first 43
            // digits are weighted. Weights cycle 2,3,...,9 and back to 2: position 43 gets 2,
            // position 36 gets 9, and position 35 gets 2 again.
            int iSoma = 0;
            for (int iPosicao = sbChave.Length; iPosicao >= 1; iPosicao--)
            {
                // Each character is turned into its digit by subtracting '0'. Any non-digit in the
                // parts would give a wrong value instead of an error.
                int iDigito = sbChave[iPosicao - 1] - '0';
                // For example, a digit 5 at position 43 adds 5 * 2 = 10, a digit 7 at position 36
                // adds 7 * 9 = 63, and a digit 4 at position 35 adds 4 * 2 = 8.
                if (iPosicao <= 43) iSoma += iDigito * (2 + (43 - iPosicao) % 8);
            }

            int iDigito_Verificador;
            // A remainder of 0 or 1 gives digit 0. Any other remainder r gives 11 - r. For
            // example, a sum of 250 leaves remainder 8, so the digit is 3.
            if (iSoma % 11 == 0 || iSoma % 11 == 1) iDigito_Verificador = 0;
            else iDigito_Verificador = 11 - iSoma % 11;

            // The check digit is appended last. The full key is 44 characters when the body has
            // 43.
            sbChave.Append(iDigito_Verificador.ToString());

            // The returned object is new and is not stored in Nota_Fiscal_Eletronica. Until the
            // caller keeps or saves it, another call builds a key with a different random code.
            clsChave_Acesso objChave_Acesso = new clsChave_Acesso();
            objChave_Acesso.Chave_Acesso = sbChave.ToString();
            objChave_Acesso.Codigo_Numerico = sCodigo_Numerico;
            objChave_Acesso.Digito_Verificador = iDigito_Verificador;
            return objChave_Acesso;
        }

        public eNFe_IndPag Pegar_Indicador_Forma_Pagamento()
        {
            Stored_Procedure objsp = new Stored_Procedure("sp_EVRANO_clsNota_Fiscal_Pegar_Indicador_Forma_Pagamento");
            objsp.Adicionar_Parametro("@fiou_pkey", SqlDbType.Char, Pkey, false);
            myConexao.Carregar_Stored_Procedure(objsp);

            // The procedure returns a day count. Negative means Outros, zero means A_Vista, and
            // positive means A_Prazo. Rows[0] is read without a check, so the procedure must
            // always return a row.
            int iDias = Convert.ToInt32(objsp.Retorno_DataSet.Tables[0].Rows[0]["Dias"]);
            if (iDias < 0) return eNFe_IndPag.Outros;
            else if (iDias == 0) return eNFe_IndPag.A_Vista;
            else return eNFe_IndPag.A_Prazo;
        }

        /// <summary>
        /// Reads only the emission date, without loading the rest of the invoice. It returns
        /// MinValue when no row is found.
        /// </summary>
        public DateTime Pegar_Data_Emissao()
        {
            if (string.IsNullOrWhiteSpace(Pkey))
            {
                throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("ID"));
            }

            Stored_Procedure objsp = new Stored_Procedure("sp_EVRANO_clsNota_Fiscal_Propria_Pegar_Data_Emissao");
            objsp.Adicionar_Parametro("@fiou_pkey", SqlDbType.Char, Pkey, false);

            try
            {
                myConexao.Carregar_Stored_Procedure(objsp);
            }
            catch (Exception err)
            {
                throw Erros.Traduzir_Erro(err);
            }

            DateTime dtRetorno = DateTime.MinValue;
            if (objsp.Retorno_DataSet.Tables[0].Rows.Count > 0) dtRetorno = Convert.ToDateTime(objsp.Retorno_DataSet.Tables[0].Rows[0]["fiou_date"]);

            objsp.Retorno_DataSet.Dispose();
            objsp = null;

            return dtRetorno;
        }

        /// <summary>
        /// The session is null on the notes created here. They are loaded on the given connection
        /// only when bRetornar_Carregado is true; otherwise only Pkey is set.
        /// </summary>
        public static List<clsNota_Fiscal_Propria> Pegar_Notas_Por_Lote_Interno_NFSe(ConexaoSqlClient objConexao, string sNumero_Lote, bool bRetornar_Carregado)
        {
            List<clsNota_Fiscal_Propria> lstNotas = new List<clsNota_Fiscal_Propria>();

            Stored_Procedure objsp = new Stored_Procedure("sp_EVRANO_clsNota_Fiscal_Propria_Pegar_Notas_Por_Lote_Interno_NFSe");
            objsp.Adicionar_Parametro("@fiex_nfse_lote_interno", SqlDbType.Int, sNumero_Lote, false);

            try
            {
                objConexao.Carregar_Stored_Procedure(objsp);
            }
            catch (Exception err)
            {
                throw Erros.Traduzir_Erro(err);
            }

            if (objsp.Retorno_DataSet.Tables[0].Rows.Count > 0)
            {
                foreach (DataRow drNota in objsp.Retorno_DataSet.Tables[0].Rows)
                {
                    clsNota_Fiscal_Propria objNota;
                    // Loaded notes share the given connection. Unloaded ones use the session-only
                    // constructor, so their Destinatario, Transporte and Entrega stay null and
                    // they carry only a Pkey.
                    if (bRetornar_Carregado) objNota = new clsNota_Fiscal_Propria(null, objConexao);
                    else objNota = new clsNota_Fiscal_Propria(null);
                    objNota.Pkey = drNota["fiex_fiou_fkey"].ToString();
                    if (bRetornar_Carregado) objNota.Carregar();
                    lstNotas.Add(objNota);
                }
            }

            objsp.Retorno_DataSet.Dispose();
            objsp = null;

            return lstNotas;
        }

        /// <summary>
        /// Returns the authorized XML text through the out parameter. A blank Pkey throws before
        /// the query.
        /// </summary>
        public bool Pegar_XML_NFe_Autorizado(out string sArquivoxml)
        {
            if (string.IsNullOrWhiteSpace(Pkey))
            {
                throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("ID"));
            }

            Stored_Procedure objsp = new Stored_Procedure("sp_EVRANO_clsNota_Fiscal_Propria_Pegar_XML_NFe_Autorizado");
            objsp.Adicionar_Parametro("@fiou_pkey", SqlDbType.Char, Pkey, false);

            try
            {
                myConexao.Carregar_Stored_Procedure(objsp);
            }
            catch (Exception err)
            {
                throw Erros.Traduzir_Erro(err);
            }

            bool bRetorno;
            // Rows[0] is read without a check, so the procedure must return a row even when no XML
            // is attached. An empty or whitespace XML gives null and false.
            if (string.IsNullOrWhiteSpace(objsp.Retorno_DataSet.Tables[0].Rows[0]["fiou_nfe_xml"].ToString()) == false)
            {
                sArquivoxml = objsp.Retorno_DataSet.Tables[0].Rows[0]["fiou_nfe_xml"].ToString();
                bRetorno = true;
            }
            else
            {
                sArquivoxml = null;
                bRetorno = false;
            }

            objsp.Retorno_DataSet.Dispose();
            objsp = null;

            return bRetorno;
        }

        /// <summary>
        /// Each item's cost is calculated first, then the header procedure runs. The header step
        /// comes last so it sees the items' updated values.
        /// </summary>
        public void Apurar_Custo(bool bCusto_Medio_Retroativo, bool bCusto_Medio_Atual, bool bCusto_Reposicao_Atual, bool bCusto_Ultima_Entrada, bool bExplodir_Ordem_Producao)
        {
            if (string.IsNullOrWhiteSpace(Pkey))
            {
                throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("ID"));
            }

            Stored_Procedure objsp = new Stored_Procedure("sp_EVRANO_clsNota_Fiscal_Propria_Apurar_Custo");
            objsp.Adicionar_Parametro("@fiou_pkey", SqlDbType.Char, Pkey, false);
            myConexao.Carregar_Stored_Procedure(objsp);

            foreach (DataRow drItem in objsp.Retorno_DataSet.Tables[0].Rows)
            {
                // Each item is built from its Pkey alone, without Carregar, and its Apurar_Custo
                // receives the five flags unchanged.
                clsNota_Fiscal_Propria_Item objItem = new clsNota_Fiscal_Propria_Item(mySessao, myConexao);
                objItem.Pkey = drItem["fiot_pkey"].ToString();
                objItem.Apurar_Custo(bCusto_Medio_Retroativo, bCusto_Medio_Atual, bCusto_Reposicao_Atual, bCusto_Ultima_Entrada, bExplodir_Ordem_Producao);
            }

            // The variable is reused for the header call, which runs on the same connection after
            // every item has finished.
            objsp = new Stored_Procedure("sp_EVRANO_clsNota_Fiscal_Propria_Apurar_Custo_Atualizar_Apuracoes_Cabecalho");
            objsp.Adicionar_Parametro("@fiou_pkey", SqlDbType.Char, Pkey, false);
            myConexao.Executar_Stored_Procedure(objsp);
        }

        /// <summary>
        /// Carrier key, set only by _Carregar_Campos or by the Transportadora setter. The
        /// Transportadora getter loads by it.
        /// </summary>
        private string myFiou_carr_fkey = string.Empty;

        /// <summary>
        /// The three seller keys share one loader, and each has its own cache that _Carregar_Campos
        /// clears.
        /// </summary>
        private string myFiou_sell_fkey = string.Empty;
        private clsVendedor myVendedor = null;
        private string myFiou_sell2_fkey = string.Empty;
        private clsVendedor myVendedor_2 = null;
        private string myFiou_sell_fkey_efet = string.Empty;
        private clsVendedor myVendedor_Efetivo = null;
        private List<clsNota_Fiscal_Propria_Item> myItens = new List<clsNota_Fiscal_Propria_Item>();
        /// <summary>
        /// Cache behind Total_Quantidade_x_Unitario. It starts at zero, which is the value that
        /// triggers summing.
        /// </summary>
        private decimal myTotal_Quantidade_x_Unitario = decimal.Zero;
        public decimal ICMS_ST_Valor_Base { get; set; } = decimal.Zero;
        public decimal ICMS_ST_Valor { get; set; } = decimal.Zero;
        public decimal ICMS_vFCP
        {
            get;
            set;
        } = decimal.Zero;
        public decimal ICMS_vFCPST
        {
            get;
            set;
        } = decimal.Zero;
        public decimal ICMS_vBCFCP
        {
            get;
            set;
        } = decimal.Zero;
        public decimal ICMS_vBCFCPST
        {
            get;
            set;
        } = decimal.Zero;
        public decimal PIS_Valor { get; set; } = decimal.Zero;
        public decimal COFINS_Valor { get; set; } = decimal.Zero;
        public decimal PISST_vBC { get; set; } = decimal.Zero;
        public decimal PISST_vPIS { get; set; } = decimal.Zero;
        public decimal COFINSST_vBC { get; set; } = decimal.Zero;
        public decimal COFINSST_vCOFINS { get; set; } = decimal.Zero;
        public decimal IPI_Valor { get; set; } = decimal.Zero;

        public decimal IPI_Devolvido
        {
            get;
            set;
        } = decimal.Zero;

        public decimal PIS_Valor_Base { get; set; } = decimal.Zero;
        public decimal COFINS_Valor_Base { get; set; } = decimal.Zero;
        public decimal ISSQN_Valor { get; set; } = decimal.Zero;
        public decimal IBSCBS_Valor_Base { get; set; } = decimal.Zero;
        public decimal IBS_UF_Valor { get; set; } = decimal.Zero;
        public decimal IBS_Municipio_Valor { get; set; } = decimal.Zero;
        public decimal CBS_Valor { get; set; } = decimal.Zero;
        public decimal Retencao_PIS
        {
            get;
            set;
        } = decimal.Zero;
        public decimal Retencao_COFINS
        {
            get;
            set;
        } = decimal.Zero;

        public decimal Retencao_CSLL
        {
            get;
            set;
        } = decimal.Zero;

        public decimal Retencao_IRRF_Base
        {
            get;
            set;
        } = decimal.Zero;

        public decimal Retencao_IRRF
        {
            get;
            set;
        } = decimal.Zero;

        public decimal Retencao_Previdencia_Base
        {
            get;
            set;
        } = decimal.Zero;

        public decimal Retencao_Previdencia
        {
            get;
            set;
        } = decimal.Zero;

        public decimal ICMS_Valor { get; set; } = decimal.Zero;
        public decimal ICMS_Valor_Base { get; set; } = decimal.Zero;
        public decimal ICMS_Desonerado { get; set; } = decimal.Zero;
        public decimal Total_Nota { get; set; } = decimal.Zero;
        public decimal Total_Servicos { get; set; } = decimal.Zero;
        /// <summary>
        /// The sum is computed from the items the first time it is read and then kept. It is
        /// recalculated only while the cached value is zero, which includes the case where the
        /// items really sum to zero.
        /// </summary>
        public decimal Total_Quantidade_x_Unitario
        {
            get
            {
                if (myTotal_Quantidade_x_Unitario == decimal.Zero)
                {
                    foreach (clsNota_Fiscal_Propria_Item objItem in myItens)
                    {
                        // For example, items of 30.00 and 20.00 give 50.00 on the first read, and
                        // later reads return 50.00 without adding again.
                        myTotal_Quantidade_x_Unitario += objItem.Total_Produto_Servico;
                    }
                }
                return myTotal_Quantidade_x_Unitario;
            }
        }
        /// <summary>
        /// Derived value, always the sum of the two stored totals, for example 100.00 + 50.00 =
        /// 150.00.
        /// </summary>
        public decimal Total_Produtos_Servicos
        {
            get
            {
                return Total_Produtos + Total_Servicos;
            }
        }
        public decimal Total_Produtos { get; set; } = decimal.Zero;
        public decimal Total_Desconto { get; set; } = decimal.Zero;
        public decimal Total_Despesas_Acessorias { get; set; } = decimal.Zero;
        public decimal Total_Seguro { get; set; } = decimal.Zero;
        public decimal Total_Frete { get; set; } = decimal.Zero;
        public List<clsNota_Fiscal_Propria_Item> Itens
        {
            get { return myItens; }
        }

        /// <summary>
        /// Coupon counters. Both stay zero unless the loaded row has a COO.
        /// </summary>
        public long ECF_CCF { get; set; } = 0;
        public long ECF_COO { get; set; } = 0;

        private List<clsNota_Fiscal_Referenciada> myNotas_Fiscais_Referenciadas = new List<clsNota_Fiscal_Referenciada>();
        public List<clsNota_Fiscal_Referenciada> Notas_Fiscais_Referenciadas
        {
            get
            {
                return myNotas_Fiscais_Referenciadas;
            }
        }
        private List<clsNota_Fiscal_Referenciada> myNotas_Fiscais_Referenciadas_gPagAntecipado = new List<clsNota_Fiscal_Referenciada>();
        public List<clsNota_Fiscal_Referenciada> Notas_Fiscais_Referenciadas_gPagAntecipado
        {
            get
            {
                return myNotas_Fiscais_Referenciadas_gPagAntecipado;
            }
        }

        /// <summary>
        /// Has no initializer, so it holds DateTime.MinValue until it is set or loaded.
        /// </summary>
        public DateTime Data_Emissao { get; set; }

        public DateTime Data_Saida { get; set; }

        public eTipoFrete Tipo_Frete { get; set; } = eTipoFrete.Sem_Frete;

        /// <summary>
        /// A new invoice starts as Aguardando_Impressao. Loading replaces this with the mapped
        /// status, or Desconhecido for an unmapped code.
        /// </summary>
        public eNota_Propria_Situacao Situacao { get; set; } = eNota_Propria_Situacao.Aguardando_Impressao;

        public clsNota_Fiscal_Propria_Destinatario Destinatario { get; set; } = null;

        public clsNota_Fiscal_Propria_Transporte Transporte { get; set; } = null;

        /// <summary>
        /// The _Gravado objects have private setters, and _Carregar_Campos replaces each of them
        /// with a new object on every load.
        /// </summary>
        public clsNota_Fiscal_Propria_Destinatario_Gravado Destinatario_Gravado { get; private set; } = new clsNota_Fiscal_Propria_Destinatario_Gravado();
        public string Presenca_Comprador_Gravado { get; set; } = string.Empty;
        public clsNota_Fiscal_Propria_Entrega_Gravado Entrega_Gravado { get; private set; } = new clsNota_Fiscal_Propria_Entrega_Gravado();
        public clsNota_Fiscal_Propria_Transporte_Gravado Transporte_Gravado { get; private set; } = new clsNota_Fiscal_Propria_Transporte_Gravado();
        public clsNota_Fiscal_Propria_NFe_Gravado NFe_Gravado { get; private set; } = new clsNota_Fiscal_Propria_NFe_Gravado();
        public clsNota_Fiscal_Propria_Cobranca_Gravado Cobranca_Gravado { get; private set; } = new clsNota_Fiscal_Propria_Cobranca_Gravado();

        /// <summary>
        /// The loader never replaces this object and only sets its properties, so a reference to it
        /// stays valid across loads.
        /// </summary>
        public clsNota_Fiscal_Eletronica Nota_Fiscal_Eletronica { get; set; } = new clsNota_Fiscal_Eletronica();
        public DateTime Data_Impressao { get; set; } = DateTime.MinValue;
        public string CFOPs_Consolidados { get; set; } = string.Empty;

        public string Numero { get; set; } = string.Empty;

        public string Tipo_Movimento_ID
        {
            get { return myFiou_moty_fkey; }
        }
        private string myFiou_moty_fkey = string.Empty;
        private clsTipo_Movimento myTipo_Movimento = null;

        /// <summary>
        /// Unlike the other lazy getters, the movement is looked up by Pkey instead of ID.
        /// </summary>
        public clsTipo_Movimento Tipo_Movimento
        {
            get
            {
                if (myTipo_Movimento == null && myFiou_moty_fkey != string.Empty)
                {
                    if (myConexao.Estado_Conexao == ConnectionState.Open)
                    {
                        myTipo_Movimento = new clsTipo_Movimento(mySessao, myConexao);
                        myTipo_Movimento.Pkey = myFiou_moty_fkey;
                        myTipo_Movimento.Carregar();
                    }
                    else
                    {
                        myTipo_Movimento = new clsTipo_Movimento(mySessao, myConexao.String_Conexao);
                        myTipo_Movimento.Pkey = myFiou_moty_fkey;
                        myTipo_Movimento.Carregar();
                        myTipo_Movimento.Conexao.Fechar();
                    }
                }

                return myTipo_Movimento;
            }
            set
            {
                myTipo_Movimento = value;
                myFiou_moty_fkey = myTipo_Movimento.Pkey;
            }
        }
     
        public clsNota_Fiscal_Propria_Entrega Entrega { get; set; } = null;

        /// <summary>
        /// Read-only. Atualizar_Alteracao_Despacho stores the session user in the database but does
        /// not change the cached key, so the new user shows only after a reload.
        /// </summary>
        public clsUsuario Alteracao_Despacho_Usuario
        {
            get
            {
                if (myAlteracao_Despacho_Usuario == null && myFiou_despacho_cuse_fkey != string.Empty)
                {
                    if (myConexao.Estado_Conexao == ConnectionState.Open)
                    {
                        myAlteracao_Despacho_Usuario = new clsUsuario(mySessao, myConexao);
                        myAlteracao_Despacho_Usuario.ID = myFiou_despacho_cuse_fkey;
                        myAlteracao_Despacho_Usuario.Carregar();
                    }
                    else
                    {
                        myAlteracao_Despacho_Usuario = new clsUsuario(mySessao, myConexao.String_Conexao);
                        myAlteracao_Despacho_Usuario.ID = myFiou_despacho_cuse_fkey;
                        myAlteracao_Despacho_Usuario.Carregar();
                        myAlteracao_Despacho_Usuario.Conexao.Fechar();
                    }
                }

                return myAlteracao_Despacho_Usuario;
            }
        }

        public int Romaneio_Embarque_ID
        {
            get { return myFiou_roemb_id; }
        }
        /// <summary>
        /// Tests for int.MinValue instead of an empty string because this key is numeric.
        /// </summary>
        public clsRomaneio_Embarque Romaneio_Embarque
        {
            get
            {
                if (myRomaneio_Embarque == null && myFiou_roemb_id != int.MinValue)
                {
                    if (myConexao.Estado_Conexao == ConnectionState.Open)
                    {
                        myRomaneio_Embarque = new clsRomaneio_Embarque(mySessao, myConexao);
                        myRomaneio_Embarque.ID = myFiou_roemb_id;
                        myRomaneio_Embarque.Carregar();
                    }
                    else
                    {
                        myRomaneio_Embarque = new clsRomaneio_Embarque(mySessao, myConexao.String_Conexao);
                        myRomaneio_Embarque.ID = myFiou_roemb_id;
                        myRomaneio_Embarque.Carregar();
                        myRomaneio_Embarque.Conexao.Fechar();
                    }
                }

                return myRomaneio_Embarque;
            }
            set
            {
                myRomaneio_Embarque = value;
                // Assigning null sets the ID back to int.MinValue, the "no shipping list" value.
                if (value != null) myFiou_roemb_id = myRomaneio_Embarque.ID;
                else myFiou_roemb_id = int.MinValue;
            }
        }

        public List<clsTitulo_Receber> Titulos_Receber
        {
            get
            {
                return myTitulos_Receber;
            }
        }
        private List<clsTitulo_Receber> myTitulos_Receber = new List<clsTitulo_Receber>();

        public List<clsNota_Fiscal_Propria_Acesso_XML> Acesso_XML
        {
            get
            {
                return myAcesso_XML;
            }
        }
        private List<clsNota_Fiscal_Propria_Acesso_XML> myAcesso_XML = new List<clsNota_Fiscal_Propria_Acesso_XML>();

        /// <summary>
        /// Used by _Carregar_Campos to fill Transporte.Razao_Social. The loader clears the cache
        /// first, so this always reads the carrier of the current row.
        /// </summary>
        public clsTransportadora Transportadora
        {
            get
            {
                if (myTransportadora == null && myFiou_carr_fkey != string.Empty)
                {
                    if (myConexao.Estado_Conexao == ConnectionState.Open)
                    {
                        myTransportadora = new clsTransportadora(mySessao, myConexao);
                        myTransportadora.ID = myFiou_carr_fkey;
                        myTransportadora.Carregar();
                    }
                    else
                    {
                        myTransportadora = new clsTransportadora(mySessao, myConexao.String_Conexao);
                        myTransportadora.ID = myFiou_carr_fkey;
                        myTransportadora.Carregar();
                        myTransportadora.Conexao.Fechar();
                    }
                }

                return myTransportadora;
            }
            set
            {
                myTransportadora = value;
                myFiou_carr_fkey = myTransportadora.ID;
            }
        }
        private clsTransportadora myTransportadora = null;

        /// <summary>
        /// The seller getters go through _Carregar_Vendedor. The setters accept null and then clear
        /// the key, so the getter returns null without a lookup.
        /// </summary>
        public clsVendedor Vendedor
        {
            get
            {
                if (myVendedor == null && myFiou_sell_fkey != string.Empty)
                    myVendedor = _Carregar_Vendedor(myFiou_sell_fkey);
                return myVendedor;
            }
            set { myVendedor = value; myFiou_sell_fkey = value == null ? string.Empty : value.ID; }
        }

        public clsVendedor Vendedor_2
        {
            get
            {
                if (myVendedor_2 == null && myFiou_sell2_fkey != string.Empty)
                    myVendedor_2 = _Carregar_Vendedor(myFiou_sell2_fkey);
                return myVendedor_2;
            }
            set { myVendedor_2 = value; myFiou_sell2_fkey = value == null ? string.Empty : value.ID; }
        }

        /// <summary>
        /// The effective seller has no setter and comes only from the loaded row.
        /// </summary>
        public clsVendedor Vendedor_Efetivo
        {
            get
            {
                if (myVendedor_Efetivo == null && myFiou_sell_fkey_efet != string.Empty)
                    myVendedor_Efetivo = _Carregar_Vendedor(myFiou_sell_fkey_efet);
                return myVendedor_Efetivo;
            }
        }


        /// <summary>
        /// Loads a seller, following the same rule for open or own connections as the other lazy
        /// getters.
        /// </summary>
        private clsVendedor _Carregar_Vendedor(string sSell_Pkey)
        {
            clsVendedor objVendedor;
            if (myConexao.Estado_Conexao == ConnectionState.Open)
            {
                objVendedor = new clsVendedor(mySessao, myConexao);
                objVendedor.ID = sSell_Pkey;
                objVendedor.Carregar();
            }
            else
            {
                objVendedor = new clsVendedor(mySessao, myConexao.String_Conexao);
                objVendedor.ID = sSell_Pkey;
                objVendedor.Carregar();
                objVendedor.Conexao.Fechar();
            }

            return objVendedor;
        }

        /// <summary>
        /// Recomputed on every read from the items loaded at that moment.
        /// </summary>
        public decimal Total_Tributos_Lei_Transparencia
        {
            get
            {
                // new decimal() is zero, so an invoice with no loaded items gives 0.
                decimal dTotal = new decimal();
                foreach (clsNota_Fiscal_Propria_Item objItem in myItens)
                {
                    dTotal = dTotal + objItem.Lei_Transparencia_Valor_Total;
                }
                return dTotal;
            }
        }
        

        /// <summary>
        /// The raw creator key, available without loading the user.
        /// </summary>
        public string Usuario_Criacao_ID
        {
            get { return myFiou_cuse_fkey; }
        }
        /// <summary>
        /// A key of only whitespace counts as empty here, so no lookup runs for it.
        /// </summary>
        public clsUsuario Usuario_Criacao
        {
            get
            {
                if (myUsuario_Criacao == null && myFiou_cuse_fkey.IsNullOrWhiteSpace() == false)
                {
                    if (myConexao.Estado_Conexao == ConnectionState.Open)
                    {
                        myUsuario_Criacao = new clsUsuario(mySessao, myConexao);
                        myUsuario_Criacao.ID = myFiou_cuse_fkey;
                        myUsuario_Criacao.Carregar();
                    }
                    else
                    {
                        myUsuario_Criacao = new clsUsuario(mySessao, myConexao.String_Conexao);
                        myUsuario_Criacao.ID = myFiou_cuse_fkey;
                        myUsuario_Criacao.Carregar();
                        myUsuario_Criacao.Conexao.Fechar();
                    }
                }

                return myUsuario_Criacao;
            }
        }

        public string Usuario_Alteracao_ID
        {
            get { return myFiex_upda_cuse_fkey; }
        }
        public clsUsuario Usuario_Alteracao
        {
            get
            {
                if (myUsuario_Alteracao == null && myFiex_upda_cuse_fkey.IsNullOrWhiteSpace() == false)
                {
                    if (myConexao.Estado_Conexao == ConnectionState.Open)
                    {
                        myUsuario_Alteracao = new clsUsuario(mySessao, myConexao);
                        myUsuario_Alteracao.ID = myFiex_upda_cuse_fkey;
                        myUsuario_Alteracao.Carregar();
                    }
                    else
                    {
                        myUsuario_Alteracao = new clsUsuario(mySessao, myConexao.String_Conexao);
                        myUsuario_Alteracao.ID = myFiex_upda_cuse_fkey;
                        myUsuario_Alteracao.Carregar();
                        myUsuario_Alteracao.Conexao.Fechar();
                    }
                }

                return myUsuario_Alteracao;
            }
        }

    }
}
