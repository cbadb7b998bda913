/*
 * Holds one invoice as a header plus its attachments. It loads them from the database and writes
 * header edits back through a stored procedure. A caller builds the object, either empty or with
 * the invoice to load, and then calls Carregar. Carregar opens its own connection, fills Cabecalho
 * and Anexos, and then detaches the connection from them, after which Permite_Editar decides
 * whether Salvar may run. Salvar validates through _Salvar_Validar and only with no errors opens a
 * transaction, fills parameters through the two internal helpers and commits. The static helpers
 * number, renumber-propagate and reorder invoices on a connection the caller supplies and keeps.
 */
using CALTARIX;
using CALTARIX.Exceptions;
using CALTARIX.Extensions;
using BriveVan.Objetos;
using BriveVan.Global;
using Microsoft.Data.SqlClient;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Runtime.CompilerServices;

namespace BriveVan.Negocios.DFe.Nota_Fiscal_Propria
{
    /// <summary>
    /// Raises PropertyChanged for Cabecalho and Anexos whenever Novo or Carregar replaces them, so
    /// bound views can refresh.
    /// </summary>
    public class Nota_Fiscal_Propria: INotifyPropertyChanged
    {
        #region Campos Privados
            /// <summary>
            /// Backing fields. Carregar assigns them directly and raises the notification by name
            /// itself, bypassing the private setters.
            /// </summary>
            Nota_Fiscal_Propria_Cabecalho myCabecalho;
            Nota_Fiscal_Propria_Anexos myAnexos;
        #endregion

        #region Propriedades

        public event PropertyChangedEventHandler PropertyChanged;
        /// <summary>
        /// CallerMemberName fills in the calling property's name, so the setters call this with no
        /// argument. Code that writes the fields directly must pass nameof itself.
        /// </summary>
        void NotifyPropertyChanged([CallerMemberName] String propertyName = "")
        {
            if (PropertyChanged != null)
                 PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
        }
        /// <summary>
        /// Carregar clears this at its start and sets it to true only after both the header and the
        /// attachments have loaded without error. Novo also clears it.
        /// </summary>
        public bool Carregado { get; private set; }
        public Nota_Fiscal_Propria_Cabecalho Cabecalho 
        {
            get { return myCabecalho; }
            private set
            {
                myCabecalho = value;
                NotifyPropertyChanged();
            }
        }
        public Nota_Fiscal_Propria_Anexos Anexos
        {
            get { return myAnexos; }
            private set
            {
                myAnexos = value;
                NotifyPropertyChanged();
            }
        }
        /// <summary>
        /// Editing is allowed only for a loaded invoice that is not in read-only mode and whose
        /// situation is Aguardando_Impressao. Every other situation gives false. Salvar checks this
        /// first, so an object on which Carregar never succeeded cannot be saved.
        /// </summary>
        public bool Permite_Editar
        {
            get 
            {
                // Guards the header and its invoice against null before the situation is read
                // below.
                if (!Carregado || myCabecalho == null || myCabecalho.Nota_Fiscal == null) return false;

                if (Somente_Consulta) return false;

                clsNota_Fiscal_Propria objNota_Fiscal = myCabecalho.Nota_Fiscal;
                if (objNota_Fiscal.Situacao == clsNota_Fiscal_Propria.eNota_Propria_Situacao.Aguardando_Impressao)
                    return true;

                if (objNota_Fiscal.Situacao == clsNota_Fiscal_Propria.eNota_Propria_Situacao.Aguardando_Impressao &&
                    (objNota_Fiscal.Nota_Fiscal_Eletronica == null || string.IsNullOrWhiteSpace(objNota_Fiscal.Nota_Fiscal_Eletronica.Numero_Protocolo_Autorizacao)))
                    return true;
                return false;
            }
        }
        /// <summary>
        /// Set by the caller. When true, it makes Permite_Editar false and so blocks Salvar,
        /// whatever the situation.
        /// </summary>
        public bool Somente_Consulta { get; set; }

        #endregion

        #region Construtores

        /// <summary>
        /// Starts from the empty header built by Novo and then places the given invoice on it, so
        /// that Carregar can read its ID and Pkey. Nothing is read from the database here.
        /// </summary>
        public Nota_Fiscal_Propria(clsNota_Fiscal_Propria Nota_Fiscal)
        {
            Novo();

            //Aqui salvamos o nosso PKEY aqui pra garantir que é pra ser este o carregado, pois 
            //no carregar ocorre uma mudança para a sessão
            myCabecalho.Nota_Fiscal = Nota_Fiscal;
        }

        /// <summary>
        /// Leaves the empty header from Novo in place, with Carregado false and no attachments.
        /// </summary>
        public Nota_Fiscal_Propria()
        {
            Novo();
        }

        #endregion

        #region Métodos

        /// <summary>
        /// Returns null on success. Otherwise it returns a MensagemInformativa_Exception when the
        /// header is not found, the exception from the attachments load, or any exception caught
        /// inside the try block. The header and attachments are rebuilt on a new connection on each
        /// call.
        /// </summary>
        public Exception Carregar()
        {
           
            ConexaoSqlClient objConexao = null;
            clsNota_Fiscal_Propria _myXNota_Fiscal;

            // Only the ID and Pkey are copied into a fresh invoice object, and both the header and
            // the attachments load from it. Copying them before myCabecalho is replaced below
            // keeps the key the caller asked for.
            _myXNota_Fiscal = new clsNota_Fiscal_Propria(null);
            _myXNota_Fiscal.ID = myCabecalho.Nota_Fiscal.ID;
            _myXNota_Fiscal.Pkey = myCabecalho.Nota_Fiscal.Pkey;

            // Cleared first, so a failure at any later point leaves the object marked as not
            // loaded.
            this.Carregado = false;

            try
            {
                objConexao = new ConexaoSqlClient(GlobalUtil.Logon.String_Conexao);

                // Replaces the header outright, so the previous Cabecalho is dropped even when the
                // load then fails.
                this.myCabecalho = new Nota_Fiscal_Propria_Cabecalho(GlobalUtil.Sessao.Sessao_Atual, objConexao);
                if (!this.myCabecalho.Carregar(_myXNota_Fiscal))
                {
                    this.Carregado = false;
                    return new MensagemInformativa_Exception("A nota fiscal informada não foi encontrada.");
                }
                else
                {
                    //Trazer o resto dos dados que faltam
                    clsFilial objFilial = myCabecalho.Nota_Fiscal.Filial; ;

                    // These reads run while the connection is still open, before the finally block
                    // clears the Conexao references of the header, the invoice and the branch.
                    var teste = myCabecalho.Nota_Fiscal.Usuario_Alteracao;
                    var teste2 = myCabecalho.Nota_Fiscal.Usuario_Criacao;
                    var teste3 = myCabecalho.Nota_Fiscal.Vendedor;
                    var teste4 = myCabecalho.Nota_Fiscal.Vendedor_2;
                    var teste5 = myCabecalho.Nota_Fiscal.Vendedor_Efetivo;
                    var teste6 = myCabecalho.Nota_Fiscal.Serie_Fiscal;
                    var teste7 = myCabecalho.Nota_Fiscal.Tipo_Movimento;
                    // Raised only on a successful header load. On the not-found path the header
                    // field was replaced without a notification.
                    NotifyPropertyChanged(nameof(Cabecalho));
                }

                // The attachments use the same connection and the same key copy. Their
                // notification fires even when their load returns an exception.
                myAnexos = new Nota_Fiscal_Propria_Anexos(GlobalUtil.Sessao.Sessao_Atual, objConexao);
                Exception exAnexos = myAnexos.Carregar(_myXNota_Fiscal);
                NotifyPropertyChanged(nameof(Anexos));
                if (exAnexos != null)
                    return exAnexos;

                // Reached only when the header and the attachments both loaded.
                this.Carregado = true;
                return null;
            }
            catch (Exception ex)
            {
                return ex;
            }
            finally
            {
                // Closes the connection if it is open and clears the references to it in the
                // header, the invoice and, only after a successful load, the branch.
                if (objConexao != null)
                    if (objConexao.Estado_Conexao == System.Data.ConnectionState.Open)
                        objConexao.Fechar();
                //Setar a conexão como null
                myCabecalho.Conexao = null;
                if (myCabecalho.Nota_Fiscal != null)
                {
                    myCabecalho.Nota_Fiscal.Conexao = null;
                    if (Carregado && (myCabecalho.Nota_Fiscal.Filial != null))
                    {
                        myCabecalho.Nota_Fiscal.Filial.Conexao = null;
                    }
                }
            }
        }

        /// <summary>
        /// Returns null on success and an Exception otherwise. The edit gate, validation errors and
        /// an Alterou result of 0 each come back as a MensagemInformativa_Exception, and in each of
        /// these cases nothing is committed.
        /// </summary>
        public Exception Salvar()
        {
            if (!Permite_Editar)
                return new MensagemInformativa_Exception("Esta nota fiscal não pode ser alterada: ela já foi autorizada, foi cancelada ou não está numa situação que permita alteração.");

            // Saves the header's invoice as it is held in memory. The database is not reread
            // before validation.
            clsNota_Fiscal_Propria objNota_Fiscal = myCabecalho.Nota_Fiscal;
            ConexaoSqlClient objConexao = null;
            Boolean Tem_Transacao = false;

            try
            {
                objConexao = new ConexaoSqlClient(GlobalUtil.Logon.String_Conexao);

                // Validation runs on the new connection before any transaction is opened. Its
                // DataRow, which holds the IBGE and BACEN codes, feeds
                // _Salvar_Parametros_Cabecalho, so it must run first. For example, two errors give
                // the heading, a blank line, and then "- error1" and "- error2" on separate lines.
                List<String> lsErros_Validacao = _Salvar_Validar(objConexao, objNota_Fiscal, out DataRow dr_Validacao);
                if (lsErros_Validacao.Count > 0)
                    return new MensagemInformativa_Exception("A nota fiscal não foi gravada:" + Environment.NewLine + Environment.NewLine + "- " +
                        String.Join(Environment.NewLine + "- ", lsErros_Validacao));

                // Tem_Transacao tells the catch block whether a transaction is still open. It is
                // cleared after each explicit rollback or commit, so the catch never rolls back a
                // finished transaction.
                objConexao.Transacao_Begin();
                Tem_Transacao = true;

                // Parameters are added in three groups: the notes here, the transport data through
                // _Salvar_Parametros_Transporte, and then the header fields. Every string property
                // used must be non-null, since each one is trimmed.
                Stored_Procedure objSP = new Stored_Procedure("sp_Negocios_Nota_Fiscal_Propria_Salvar");
                objSP.Adicionar_Parametro("@fiou_pkey", SqlDbType.Char, objNota_Fiscal.Pkey);
                // The user key is the ID of the logged-in user, not anything stored on the
                // invoice.
                objSP.Adicionar_Parametro("@cuse_pkey", SqlDbType.Char, GlobalUtil.Logon.Usuario_Logado.ID);

                objSP.Adicionar_Parametro("@fiou_memo", SqlDbType.VarChar, objNota_Fiscal.Observacoes.Trim());
                objSP.Adicionar_Parametro("@fiou_memo2", SqlDbType.VarChar, objNota_Fiscal.Observacoes_2.Trim());
                objSP.Adicionar_Parametro("@fiou_memo_interno", SqlDbType.VarChar, objNota_Fiscal.Observacoes_Internas.Trim());
                objSP.Adicionar_Parametro("@fiex_memo_infAdFisco", SqlDbType.VarChar, objNota_Fiscal.Observacoes_infAdFisco.Trim());
                objSP.Adicionar_Parametro("@fiex_memo_difal", SqlDbType.VarChar, objNota_Fiscal.Observacoes_DIFAL.Trim());

                _Salvar_Parametros_Transporte(objSP, objNota_Fiscal);

                objSP.Adicionar_Parametro("@fiou_sopo_fkey", SqlDbType.Char, objNota_Fiscal.Tipo_Pedido_Venda_ID.Trim());
                objSP.Adicionar_Parametro("@fiou_arquivamento", SqlDbType.VarChar, objNota_Fiscal.Arquivamento.Trim());
                objSP.Adicionar_Parametro("@fiou_tall_memo", SqlDbType.VarChar, objNota_Fiscal.Observacoes_Fatura.Trim());

                _Salvar_Parametros_Cabecalho(objSP, objNota_Fiscal, dr_Validacao);

                objConexao.Carregar_Stored_Procedure(objSP);

                // The procedure returns an Alterou column in its first row. A value of 0 means no
                // row was changed, which is treated as the invoice having left an editable
                // situation, so the transaction is rolled back.
                if (Convert.ToInt32(objSP.Retorno_DataSet.Tables[0].Rows[0]["Alterou"]) == 0)
                {
                    objConexao.Transacao_Rollback();
                    Tem_Transacao = false;
                    return new MensagemInformativa_Exception("A nota fiscal mudou de situação depois que esta tela foi aberta e não pode mais ser alterada. Nada foi gravado. Feche a tela e abra a nota de novo.");
                }

                objConexao.Transacao_Commit(false);
                Tem_Transacao = false;
                return null;
            }
            catch (Exception ex)
            {
                // Rolls back only when a transaction was begun and not yet ended and the
                // connection is still open. The caught exception is then returned, not thrown.
                if (Tem_Transacao && objConexao != null && objConexao.Estado_Conexao == ConnectionState.Open)
                    objConexao.Transacao_Rollback();
                return ex;
            }
            finally
            {
                // Closes the connection on every path, including the early return for validation
                // errors.
                if (objConexao != null && objConexao.Estado_Conexao == ConnectionState.Open)
                    objConexao.Fechar();
            }
        }

        /// <summary>
        /// Adds the transport parameters from Transporte_Gravado to the save procedure. It also
        /// adds the quality certificate, the two order numbers and the export shipping fields,
        /// which come from the invoice itself.
        /// </summary>
        internal static void _Salvar_Parametros_Transporte(Stored_Procedure objSP, clsNota_Fiscal_Propria objNota_Fiscal)
        {
            clsNota_Fiscal_Propria_Transporte_Gravado objTransporte = objNota_Fiscal.Transporte_Gravado;
            String sCarr_fkey = objNota_Fiscal.Transportadora == null ? String.Empty : objNota_Fiscal.Transportadora.ID;

            // For example, when Transportadora is null, sCarr_fkey is empty and DBNull.Value is
            // sent. An ID that is itself an empty string is also sent as DBNull.
            objSP.Adicionar_Parametro("@fiou_carr_fkey", SqlDbType.Char, (sCarr_fkey == String.Empty ? DBNull.Value : (Object)sCarr_fkey));
            // Document 1 is reduced by CALTARIX_Pegar_CNPJ_Sem_Formatacao and the CEP by
            // CALTARIX_Pegar_Numeros, where the other fields are only trimmed. The plate is also
            // upper-cased.
            objSP.Adicionar_Parametro("@fiou_carr_docu_01", SqlDbType.VarChar, objTransporte.Documento_1.CALTARIX_Pegar_CNPJ_Sem_Formatacao());
            objSP.Adicionar_Parametro("@fiou_carr_docu_02", SqlDbType.VarChar, objTransporte.Documento_2.Trim());
            objSP.Adicionar_Parametro("@fiou_carr_adrr", SqlDbType.VarChar, objTransporte.Logradouro.Trim());
            objSP.Adicionar_Parametro("@fiou_carr_numb", SqlDbType.VarChar, objTransporte.Numero.Trim());
            objSP.Adicionar_Parametro("@fiou_carr_comp", SqlDbType.VarChar, objTransporte.Complemento.Trim());
            objSP.Adicionar_Parametro("@fiou_carr_neib", SqlDbType.VarChar, objTransporte.Bairro.Trim());
            objSP.Adicionar_Parametro("@fiou_carr_city", SqlDbType.VarChar, objTransporte.Cidade.Trim());
            objSP.Adicionar_Parametro("@fiou_carr_stat", SqlDbType.Char, objTransporte.UF.Trim());
            objSP.Adicionar_Parametro("@fiou_carr_zip", SqlDbType.VarChar, objTransporte.CEP.CALTARIX_Pegar_Numeros());
            objSP.Adicionar_Parametro("@fiou_carr_placa", SqlDbType.Char, objTransporte.Placa.Trim().ToUpper());
            objSP.Adicionar_Parametro("@fiou_carr_placa_uf", SqlDbType.Char, objTransporte.Placa_UF.Trim());
            objSP.Adicionar_Parametro("@fiou_carr_paid", SqlDbType.Char, objTransporte.Tipo_Frete.Trim());
            // The quantity and the weights are passed as decimals exactly as held, with no
            // rounding here.
            objSP.Adicionar_Parametro("@fiou_carr_qty", SqlDbType.Decimal, objTransporte.Quantidade);
            objSP.Adicionar_Parametro("@fiou_carr_espe", SqlDbType.VarChar, objTransporte.Especie.Trim());
            objSP.Adicionar_Parametro("@fiou_carr_marc", SqlDbType.VarChar, objTransporte.Marca.Trim());
            objSP.Adicionar_Parametro("@fiou_carr_nume", SqlDbType.VarChar, objTransporte.Numeros.Trim());
            objSP.Adicionar_Parametro("@fiou_carr_peso_brut", SqlDbType.Decimal, objTransporte.Peso_Bruto);
            objSP.Adicionar_Parametro("@fiou_carr_peso_liqu", SqlDbType.Decimal, objTransporte.Peso_Liquido);
            objSP.Adicionar_Parametro("@fiou_carr_motorista_nome", SqlDbType.VarChar, objTransporte.Motorista_Nome.Trim());
            objSP.Adicionar_Parametro("@fiou_carr_motorista_rg", SqlDbType.VarChar, objTransporte.Motorista_RG.Trim());

            objSP.Adicionar_Parametro("@fiou_num_cert_qualidade", SqlDbType.VarChar, objNota_Fiscal.Certificado_Qualidade.Trim());
            objSP.Adicionar_Parametro("@fiou_pedido_cliente", SqlDbType.VarChar, objNota_Fiscal.Pedido_Cliente.Trim());
            objSP.Adicionar_Parametro("@fiou_pedido_nosso", SqlDbType.VarChar, objNota_Fiscal.Nosso_Pedido.Trim());

            objSP.Adicionar_Parametro("@fiou_ex_uf_embarque", SqlDbType.VarChar, objNota_Fiscal.Exportacao_Embarque_UF_Sigla.Trim());
            objSP.Adicionar_Parametro("@fiou_ex_local_embarque", SqlDbType.VarChar, objNota_Fiscal.Exportacao_Local_Embarque.Trim());

            objSP.Adicionar_Parametro("@fiex_carr_rntc", SqlDbType.VarChar, objTransporte.RNTC.Trim());
            objSP.Adicionar_Parametro("@fiex_cust_retira", SqlDbType.Bit, objTransporte.Cliente_Retira);
        }

        /// <summary>
        /// Runs the validation procedure with the destination and delivery place names and hands
        /// its first row back through drValidacao. It returns each rule failure as a message, and
        /// every check runs, so one call can report several errors. An empty list means the save
        /// may proceed.
        /// </summary>
        internal static List<String> _Salvar_Validar(ConexaoSqlClient objConexao, clsNota_Fiscal_Propria objNota_Fiscal, out DataRow drValidacao)
        {
            List<String> lsErros = new List<String>();
            clsNota_Fiscal_Propria_Destinatario_Gravado objDestinatario = objNota_Fiscal.Destinatario_Gravado;
            clsNota_Fiscal_Propria_Entrega_Gravado objEntrega = objNota_Fiscal.Entrega_Gravado;

            Stored_Procedure objSP = new Stored_Procedure("sp_Negocios_Nota_Fiscal_Propria_Salvar_Validar");
            objSP.Adicionar_Parametro("@fiou_pkey", SqlDbType.Char, objNota_Fiscal.Pkey);
            objSP.Adicionar_Parametro("@uf", SqlDbType.VarChar, objDestinatario.UF.Trim());
            objSP.Adicionar_Parametro("@cidade", SqlDbType.VarChar, objDestinatario.Cidade.Trim());
            objSP.Adicionar_Parametro("@pais", SqlDbType.VarChar, objDestinatario.Pais.Trim());
            objSP.Adicionar_Parametro("@entrega_uf", SqlDbType.VarChar, objEntrega.UF.Trim());
            objSP.Adicionar_Parametro("@entrega_cidade", SqlDbType.VarChar, objEntrega.Cidade.Trim());

            objConexao.Carregar_Stored_Procedure(objSP);
            // Rows[0] is read without a check, so the procedure must return at least one row.
            // Otherwise this throws, and Salvar returns that exception.
            drValidacao = objSP.Retorno_DataSet.Tables[0].Rows[0];

            // These code columns are trimmed in place, so that the empty-string tests below and
            // the values later sent by _Salvar_Parametros_Cabecalho see no padding. For example, a
            // code of only spaces becomes empty and counts as not found.
            foreach (String sNome in new String[] { "IBGE", "BACEN", "IBGE_Entrega" })
                drValidacao[sNome] = drValidacao[sNome].ToString().Trim();

            // The Brazil test uses the branch's country as returned by the procedure
            // (Pais_Filial), not the destination country typed on the invoice.
            Boolean eh_Pais_Brasil = drValidacao["Pais_Filial"].ToString() == "BRASIL";
            String sUF = objDestinatario.UF.Trim().ToUpper();

            // DateTime.MinValue stands for an unset date. An unset exit date skips the ordering
            // check.
            if (objNota_Fiscal.Data_Emissao == DateTime.MinValue)
                lsErros.Add("A data de emissão é obrigatória.");

            if (objNota_Fiscal.Data_Saida != DateTime.MinValue && objNota_Fiscal.Data_Saida < objNota_Fiscal.Data_Emissao)
                lsErros.Add("A data e hora de saída não pode ser anterior à data e hora de emissão.");

            // A supplier destination needs Fornecedor, and any other destination needs Cliente.
            // For example, Eh_Fornecedor true with Fornecedor null is reported as invalid.
            // _Salvar_Parametros_Cabecalho reads these without null checks and relies on this
            // check having passed.
            Boolean eh_Saida_Fornecedor = objNota_Fiscal.Destinatario != null && objNota_Fiscal.Destinatario.Eh_Fornecedor;
            if (objNota_Fiscal.Destinatario == null ||
                (eh_Saida_Fornecedor && objNota_Fiscal.Destinatario.Fornecedor == null) ||
                (!eh_Saida_Fornecedor && objNota_Fiscal.Destinatario.Cliente == null))
                lsErros.Add("O destinatário informado é inválido.");

            if (objNota_Fiscal.Vendedor == null)
                lsErros.Add("O vendedor informado é inválido.");

            // Model 55 requires an emission type, a known UF and, unless the UF is EX, an IBGE
            // code for the city. Other models check the UF only when one is typed. They check the
            // city only when it is typed, the UF is not EX and the destination country is BRASIL.
            if (drValidacao["Modelo"].ToString() == "55")
            {
                if (objNota_Fiscal.NFe_Gravado.Tipo_Emissao.Trim() == string.Empty)
                    lsErros.Add("O tipo de emissão de NF-e informado é inválido. É obrigatório selecionar entre NORMAL ou CONTINGÊNCIA.");

                if (Convert.ToInt32(drValidacao["UF_Existe"]) == 0)
                    lsErros.Add("O campo de UF Comercial não foi preenchido corretamente.");

                if (sUF != "EX" && drValidacao["IBGE"].ToString() == String.Empty)
                    lsErros.Add("A Cidade Comercial \"" + objDestinatario.Cidade.Trim() + "\" não consta na relação do IBGE.");
            }
            else
            {
                if (sUF != string.Empty && Convert.ToInt32(drValidacao["UF_Existe"]) == 0)
                    lsErros.Add("O campo de UF Comercial não foi preenchido corretamente.");

                if (objDestinatario.Cidade.Trim() != String.Empty && sUF != "EX" && objDestinatario.Pais.Trim().ToUpper() == "BRASIL" && drValidacao["IBGE"].ToString() == String.Empty)
                    lsErros.Add("A Cidade Comercial \"" + objDestinatario.Cidade.Trim() + "\" não consta na relação do IBGE.");
            }

            // An empty country is always an error. A typed country needs a BACEN code only when
            // the branch is in Brazil.
            if (objDestinatario.Pais.Trim() == String.Empty)
                lsErros.Add("O campo PAÍS é de preenchimento obrigatório.");
            else if (eh_Pais_Brasil && drValidacao["BACEN"].ToString() == String.Empty)
                lsErros.Add("O país comercial \"" + objDestinatario.Pais.Trim() + "\" não consta na relação do Banco Central do Brasil (BACEN).");

            // Delivery place fields are checked only when Existe is true. The bairro and the IBGE
            // code of the delivery city are required only for a branch in Brazil.
            if (objEntrega.Existe)
            {
                if (objEntrega.Logradouro.Trim() == string.Empty)
                    lsErros.Add("Local de Entrega: o endereço não foi preenchido.");

                if (objEntrega.Numero.Trim() == string.Empty)
                    lsErros.Add("Local de Entrega: o número não foi preenchido.");

                if (eh_Pais_Brasil && objEntrega.Bairro.Trim() == string.Empty)
                    lsErros.Add("Local de Entrega: o bairro não foi preenchido.");

                if(objEntrega.CEP.Trim() == string.Empty)
                    lsErros.Add("Local de Entrega: o CEP não foi preenchido.");

                if (objEntrega.UF.Trim() == string.Empty)
                    lsErros.Add("Local de Entrega: a UF não foi preenchida.");

                if (objEntrega.Cidade.Trim() == string.Empty)
                    lsErros.Add("Local de Entrega: a cidade não foi preenchida.");
                else if (eh_Pais_Brasil && drValidacao["IBGE_Entrega"].ToString() == String.Empty)
                    lsErros.Add("A Cidade de Entrega \"" + objEntrega.Cidade.Trim() + "\" não consta na relação do IBGE.");

                // The check depends on the length after CALTARIX_Pegar_CNPJ_Sem_Formatacao. Length
                // 14 is checked as a CNPJ and 11 as a CPF, and any other non-empty length is an
                // error. An empty document is an error only when the branch is in Brazil.
                String sCPF_CNPJ = objEntrega.Documento.CALTARIX_Pegar_CNPJ_Sem_Formatacao();
                if (sCPF_CNPJ == String.Empty)
                {
                    if (eh_Pais_Brasil)
                        lsErros.Add("Local de Entrega: o CPF/CNPJ não foi preenchido.");
                }
                else if (sCPF_CNPJ.Length == 14)
                {
                    if (!sCPF_CNPJ.CALTARIX_Eh_CNPJ_Valido())
                        lsErros.Add("Local de Entrega: o CNPJ informado é inválido.");
                }
                else if (sCPF_CNPJ.Length == 11)
                {
                    if (!sCPF_CNPJ.CALTARIX_Eh_CPF_Valido())
                        lsErros.Add("Local de Entrega: o CPF informado é inválido.");
                }
                else
                    lsErros.Add("Local de Entrega: o CPF ou CNPJ informado é inválido.");
            }

            return lsErros;
        }

        /// <summary>
        /// Adds the delivery place, destination, dates, NF-e codes, totals, withholdings and DIFAL
        /// amounts to the save procedure, using the codes from the validation row. It expects
        /// _Salvar_Validar to have passed, since Destinatario, its Cliente or Fornecedor, and
        /// Vendedor are read without null checks.
        /// </summary>
        internal static void _Salvar_Parametros_Cabecalho(Stored_Procedure objSP, clsNota_Fiscal_Propria objNota_Fiscal, DataRow drValidacao)
        {
            clsNota_Fiscal_Propria_Destinatario_Gravado objDestinatario = objNota_Fiscal.Destinatario_Gravado;
            clsNota_Fiscal_Propria_Entrega_Gravado objEntrega = objNota_Fiscal.Entrega_Gravado;
            clsNota_Fiscal_Propria_NFe_Gravado objNFe = objNota_Fiscal.NFe_Gravado;

            objSP.Adicionar_Parametro("@entrega_existe", SqlDbType.Bit, objEntrega.Existe);

            objSP.Adicionar_Parametro("@fdodl_entrega_identificacao", SqlDbType.VarChar, objEntrega.Identificacao.Trim());
            objSP.Adicionar_Parametro("@fdodl_entrega_xNome", SqlDbType.VarChar, objEntrega.Nome.Trim());
            objSP.Adicionar_Parametro("@fdodl_entrega_adrr", SqlDbType.VarChar, objEntrega.Logradouro.Trim());
            objSP.Adicionar_Parametro("@fdodl_entrega_numb", SqlDbType.VarChar, objEntrega.Numero.Trim());
            objSP.Adicionar_Parametro("@fdodl_entrega_comp", SqlDbType.VarChar, objEntrega.Complemento.Trim());
            objSP.Adicionar_Parametro("@fdodl_entrega_neib", SqlDbType.VarChar, objEntrega.Bairro.Trim());
            objSP.Adicionar_Parametro("@fdodl_entrega_zip", SqlDbType.VarChar, objEntrega.CEP.Trim());
            objSP.Adicionar_Parametro("@fdodl_entrega_city", SqlDbType.VarChar, objEntrega.Cidade.Trim());
            objSP.Adicionar_Parametro("@fdodl_entrega_stat", SqlDbType.VarChar, objEntrega.UF.Trim());
            // The delivery document is only trimmed and upper-cased here, unlike the validation,
            // which strips its formatting before checking it.
            objSP.Adicionar_Parametro("@fdodl_entrega_cpf_cnpj", SqlDbType.VarChar, objEntrega.Documento.Trim().ToUpper());
            objSP.Adicionar_Parametro("@fdodl_entrega_pais", SqlDbType.VarChar, objEntrega.Pais.Trim());
            objSP.Adicionar_Parametro("@fdodl_entrega_IE", SqlDbType.VarChar, objEntrega.IE.Trim());
            objSP.Adicionar_Parametro("@fdodl_entrega_fone", SqlDbType.VarChar, objEntrega.Telefone.Trim());
            objSP.Adicionar_Parametro("@fdodl_entrega_email", SqlDbType.VarChar, objEntrega.Email.Trim());

            // For example, with a delivery place the delivery city's code (IBGE_Entrega) is sent,
            // and without one the destination city's code (IBGE) is sent. An empty code becomes
            // DBNull.
            String sIBGE = objEntrega.Existe ? drValidacao["IBGE_Entrega"].ToString() : drValidacao["IBGE"].ToString();
            
            objSP.Adicionar_Parametro("@fiou_entrega_city_ibge_code", SqlDbType.VarChar, (sIBGE == String.Empty ? DBNull.Value : (Object)sIBGE));

            Boolean eh_Saida_Fornecedor = objNota_Fiscal.Destinatario.Eh_Fornecedor;

            // For a supplier destination, the customer key is a fixed constant and the supplier's
            // ID goes into @fiou_dist_fkey. Otherwise the customer's ID is sent and the supplier
            // key is an empty string.
            objSP.Adicionar_Parametro("@fiou_cust_fkey", SqlDbType.Char, eh_Saida_Fornecedor  ? "01000000" : objNota_Fiscal.Destinatario.Cliente.ID);
            objSP.Adicionar_Parametro("@fiou_dist_fkey", SqlDbType.Char, eh_Saida_Fornecedor ? objNota_Fiscal.Destinatario.Fornecedor.ID : string.Empty);

            objSP.Adicionar_Parametro("@fiou_sell_fkey", SqlDbType.Char, objNota_Fiscal.Vendedor.ID);
            
            // A missing second seller is sent as an empty string, not as DBNull.
            objSP.Adicionar_Parametro("@fiou_sell2_fkey", SqlDbType.Char, (objNota_Fiscal.Vendedor_2 == null ? string.Empty: objNota_Fiscal.Vendedor_2.ID));

            objSP.Adicionar_Parametro("@fiou_cust_desc", SqlDbType.VarChar, objDestinatario.Razao_Social.Trim());

            // An invoice counts as an export when its UF is EX or when a non-empty country other
            // than BRASIL is typed. For example, Pais "Argentina" gives true. Export invoices keep
            // document 1 as typed but upper-cased, while the others have it reduced by
            // CALTARIX_Pegar_CNPJ_Sem_Formatacao.
            Boolean eh_Nota_Exportacao = objDestinatario.UF.Trim().ToUpper() == "EX" || (objDestinatario.Pais.Trim() != string.Empty && objDestinatario.Pais.Trim().ToUpper() != "BRASIL");

            objSP.Adicionar_Parametro("@fiou_cust_docu_01", SqlDbType.VarChar, eh_Nota_Exportacao ? objDestinatario.Documento_1.Trim().ToUpper() : objDestinatario.Documento_1.CALTARIX_Pegar_CNPJ_Sem_Formatacao());

            objSP.Adicionar_Parametro("@fiou_cust_docu_02", SqlDbType.VarChar, objDestinatario.Documento_2.Trim());
            objSP.Adicionar_Parametro("@fiou_cust_docu_03", SqlDbType.VarChar, objDestinatario.Documento_3.Trim());
            objSP.Adicionar_Parametro("@fiou_cust_suframa", SqlDbType.VarChar, objDestinatario.SUFRAMA.Trim());
            objSP.Adicionar_Parametro("@fiou_cust_phon", SqlDbType.VarChar, objDestinatario.Telefone.Trim());

            objSP.Adicionar_Parametro("@fiou_deli_adrr", SqlDbType.VarChar, objDestinatario.Logradouro.Trim());
            objSP.Adicionar_Parametro("@fiou_deli_numb", SqlDbType.VarChar, objDestinatario.Numero.Trim());
            objSP.Adicionar_Parametro("@fiou_deli_comp", SqlDbType.VarChar, objDestinatario.Complemento.Trim());
            objSP.Adicionar_Parametro("@fiou_deli_neib", SqlDbType.VarChar, objDestinatario.Bairro.Trim());
            objSP.Adicionar_Parametro("@fiou_deli_zip", SqlDbType.VarChar, objDestinatario.CEP.Trim());
            objSP.Adicionar_Parametro("@fiou_deli_city", SqlDbType.VarChar, objDestinatario.Cidade.Trim());
            objSP.Adicionar_Parametro("@fiou_deli_stat", SqlDbType.VarChar, objDestinatario.UF.Trim());
            objSP.Adicionar_Parametro("@fiou_deli_coun", SqlDbType.VarChar, objDestinatario.Pais.Trim());

            // These codes are sent as trimmed text even when empty, unlike the delivery city code
            // above, which becomes DBNull.
            objSP.Adicionar_Parametro("@fiou_city_ibge_code", SqlDbType.VarChar, drValidacao["IBGE"].ToString());
            objSP.Adicionar_Parametro("@fiou_coun_bacen_code", SqlDbType.VarChar, drValidacao["BACEN"].ToString());

            objSP.Adicionar_Parametro("@fiou_date", SqlDbType.DateTime, objNota_Fiscal.Data_Emissao);
            // An unset exit date (MinValue) is sent as DBNull.
            objSP.Adicionar_Parametro("@fiou_out__date", SqlDbType.DateTime, objNota_Fiscal.Data_Saida == DateTime.MinValue ? (Object)DBNull.Value : objNota_Fiscal.Data_Saida);

            // An empty emission type or purpose becomes DBNull. Any other text must parse as a
            // byte (0 to 255), or Convert.ToByte throws and Salvar rolls back and returns the
            // exception.
            objSP.Adicionar_Parametro("@fiou_nfe_tipo_emissao", SqlDbType.TinyInt, (objNFe.Tipo_Emissao.Trim() == string.Empty ? DBNull.Value : (Object)Convert.ToByte(objNFe.Tipo_Emissao.Trim())));
            objSP.Adicionar_Parametro("@fiou_nfe_finalidade", SqlDbType.TinyInt, (objNFe.Finalidade.Trim() == string.Empty ? DBNull.Value : (Object)Convert.ToByte(objNFe.Finalidade.Trim())));

            objSP.Adicionar_Parametro("@fiex_tpNFCredito", SqlDbType.VarChar, objNFe.tpNFCredito.Trim());
            objSP.Adicionar_Parametro("@fiex_tpNFDebito", SqlDbType.VarChar, objNFe.tpNFDebito.Trim());

            // indFinal is 1 only when the electronic invoice exists and marks a final consumer. A
            // missing electronic invoice gives 0.
            bool objIndFinal = objNota_Fiscal.Nota_Fiscal_Eletronica!= null && objNota_Fiscal.Nota_Fiscal_Eletronica.Indicador_Consumidor == clsNota_Fiscal_Eletronica.eindFinal.Consumidor_Final;
            objSP.Adicionar_Parametro("@fiex_nfe_indFinal", SqlDbType.TinyInt, (Byte)(objIndFinal?1:0));

            Byte bPresenca_Comprador = 0;
            // A failed TryParse leaves 0, so blank or non-numeric text is sent as 0. For example,
            // "9" gives 9 and "x" gives 0.
            Byte.TryParse(objNota_Fiscal.Presenca_Comprador_Gravado.Trim(), out bPresenca_Comprador);
            objSP.Adicionar_Parametro("@fiex_nfe_indPres", SqlDbType.TinyInt, bPresenca_Comprador);

            // The totals, withholdings and DIFAL amounts are taken as already computed on the
            // invoice object. Nothing is recalculated here.
            objSP.Adicionar_Parametro("@fiou_valu", SqlDbType.Decimal, objNota_Fiscal.Total_Nota);
            objSP.Adicionar_Parametro("@fiou_tran_valu", SqlDbType.Decimal, objNota_Fiscal.Total_Frete);
            objSP.Adicionar_Parametro("@fiou_insu_valu", SqlDbType.Decimal, objNota_Fiscal.Total_Seguro);
            objSP.Adicionar_Parametro("@fiou_desp_acce", SqlDbType.Decimal, objNota_Fiscal.Total_Despesas_Acessorias);
            objSP.Adicionar_Parametro("@fiou_disc_valu", SqlDbType.Decimal, objNota_Fiscal.Total_Desconto);
            objSP.Adicionar_Parametro("@fiou_pis_valor_retido_fonte", SqlDbType.Decimal, objNota_Fiscal.Retencao_PIS);
            objSP.Adicionar_Parametro("@fiou_cofins_valor_retido_fonte", SqlDbType.Decimal, objNota_Fiscal.Retencao_COFINS);
            objSP.Adicionar_Parametro("@fiou_csll_valor_retido_fonte", SqlDbType.Decimal, objNota_Fiscal.Retencao_CSLL);
            objSP.Adicionar_Parametro("@fiou_irrf_valor_retido_fonte_bc", SqlDbType.Decimal, objNota_Fiscal.Retencao_IRRF_Base);
            objSP.Adicionar_Parametro("@fiou_irrf_valor_retido_fonte", SqlDbType.Decimal, objNota_Fiscal.Retencao_IRRF);
            objSP.Adicionar_Parametro("@fiou_prev_valor_retido_fonte_bc", SqlDbType.Decimal, objNota_Fiscal.Retencao_Previdencia_Base);
            objSP.Adicionar_Parametro("@fiou_prev_valor_retido_fonte", SqlDbType.Decimal, objNota_Fiscal.Retencao_Previdencia);

            objSP.Adicionar_Parametro("@fiex_icms_vFCPUFDest", SqlDbType.Decimal, objNota_Fiscal.DIFAL_vFCPUFDest);
            objSP.Adicionar_Parametro("@fiex_icms_vICMSUFRemet", SqlDbType.Decimal, objNota_Fiscal.DIFAL_vICMSUFRemet);
            objSP.Adicionar_Parametro("@fiex_icms_vICMSUFDest", SqlDbType.Decimal, objNota_Fiscal.DIFAL_vICMSUFDest);

            objSP.Adicionar_Parametro("@fiex_valor_despesas_importacao", SqlDbType.Decimal, objNota_Fiscal.Total_Despesas_Importacao);

            objSP.Adicionar_Parametro("@fiex_ie_st", SqlDbType.VarChar, objNota_Fiscal.IE_ST.Trim());

            objSP.Adicionar_Parametro("@fiex_nfse_descricao", SqlDbType.VarChar, objNota_Fiscal.NFSE_Discriminacao_Servicos.Trim());
        }

        /// <summary>
        /// This replaces the header with an empty one that has no connection, drops the attachments
        /// of any earlier invoice, and marks the invoice as not loaded.
        /// </summary>
        public void Novo()
        {
            this.myCabecalho = new Nota_Fiscal_Propria_Cabecalho(GlobalUtil.Sessao.Sessao_Atual);
            myCabecalho.Novo();
            NotifyPropertyChanged(nameof(Cabecalho));
            // Goes through the Anexos setter, which raises its own notification, while the header
            // assignment above needed the explicit call.
            Anexos = null;
            this.Carregado = false;
        }

        /// <summary>
        /// Runs the item-ordering procedure for the invoice ID on the caller's connection. Errors
        /// are not caught here.
        /// </summary>
        public static void Ordenar_Itens_Por_Descricao(ConexaoSqlClient objConexao, Int32 iFiou_ID)
        {
            Stored_Procedure objSP = new Stored_Procedure("sp_Negocios_Nota_Fiscal_Propria_Ordenar_Itens");
            objSP.Adicionar_Parametro("@fiou_id", SqlDbType.Int, iFiou_ID);
            objConexao.Executar_Stored_Procedure(objSP);
        }

        /// <summary>
        /// Passing 0 as the chosen number means no number is forced, and the ID of any freed
        /// invoice is discarded.
        /// </summary>
        public static Exception Atribuir_Proximo_Numero(ConexaoSqlClient objConexao, Int32 iFiou_ID, out String sNumero)
        {
            Int32 iFiou_ID_Liberada_Ignorada;
            return Atribuir_Proximo_Numero(objConexao, iFiou_ID, 0, out sNumero, out iFiou_ID_Liberada_Ignorada);
        }
        /// <summary>
        /// Numbers the invoice through the procedure, either with the next number or with
        /// iNumero_Escolhido when that is positive. When the chosen number was already held by
        /// another invoice of the same series, iFiou_ID_Liberada returns that invoice's ID if it
        /// ends up with no number; otherwise it stays 0. Errors raised with number 50000 return as
        /// a MensagemInformativa_Exception, and all other errors are rethrown.
        /// </summary>
        public static Exception Atribuir_Proximo_Numero(ConexaoSqlClient objConexao, Int32 iFiou_ID, Int32 iNumero_Escolhido, out String sNumero, out Int32 iFiou_ID_Liberada)
        {
            iFiou_ID_Liberada = 0;

            try
            {
                Int32 iFiou_ID_Liberada_tmp = 0;
                // The lookup compares against the chosen number left-padded with zeros to ten
                // characters. For example, RIGHT('0000000000' + '123', 10) gives 0000000123, so
                // stored numbers only match in that form.
                if (iNumero_Escolhido > 0)
                {
                    /* Descobre o ID de outra nota da mesma série que já tenha esse número em uso,
                       pra checar se depois dessa operação ela ficou sem número */
                    object oConflito = objConexao.Pegar_Campo(
                        "SELECT TOP 1 c.fiou_id " +
                        "FROM Fiscal_Document_Out n " +
                        "INNER JOIN Fiscal_Document_Out c ON c.fiou_seri = n.fiou_seri AND c.fiou_id <> n.fiou_id " +
                            string.Format("AND LTRIM(RTRIM(c.fiou_docu_numb)) = RIGHT('0000000000' + '{0}', 10) ", iNumero_Escolhido) +
                        string.Format("WHERE n.fiou_id = {0}", iFiou_ID));
                    // A null or DBNull result means no other invoice in the series holds that
                    // number.
                    if (oConflito != null && oConflito != System.DBNull.Value)
                        iFiou_ID_Liberada_tmp = Convert.ToInt32(oConflito);
                }

                Stored_Procedure objSP = new Stored_Procedure("sp_Negocios_Nota_Fiscal_Propria_Atribuir_Proximo_Numero");
                objSP.Adicionar_Parametro("@fiou_id", SqlDbType.Int, iFiou_ID);
                // @NumeroGerado is an output read back through Retorno_Valor after execution and
                // returned as text in sNumero.
                objSP.Adicionar_Parametro_Retorno("@NumeroGerado", SqlDbType.Int, 10);
                // The chosen number is sent only when positive. Otherwise the procedure receives
                // no such parameter.
                if (iNumero_Escolhido > 0)
                    objSP.Adicionar_Parametro("@Numero_Escolhido", SqlDbType.Int, iNumero_Escolhido);

                objConexao.Executar_Stored_Procedure(objSP);

                sNumero = objSP.Retorno_Valor.ToString();

                // After numbering, the conflicting invoice is read again, and its ID is reported
                // as freed only if its number is now empty.
                if (iFiou_ID_Liberada_tmp > 0)
                {
                    string sNumero_Conflito = Convert.ToString(objConexao.Pegar_Campo(string.Format("SELECT ISNULL(LTRIM(RTRIM(fiou_docu_numb)), '') FROM Fiscal_Document_Out WHERE fiou_id = {0}", iFiou_ID_Liberada_tmp)));
                    if (sNumero_Conflito == string.Empty) iFiou_ID_Liberada = iFiou_ID_Liberada_tmp;
                }

                return null;
            }
            catch (SqlException ex) when (ex.Number == 50000)
            {
                sNumero = string.Empty;
                return new MensagemInformativa_Exception(ex.Message);
            }
            catch (Exception)
            {
                sNumero = string.Empty;
                throw;
            }
        }

        public static Exception Propagar_Numero_Nota_Fiscal(ConexaoSqlClient objConexao, Int32 iFiou_ID)
        {
            return _Propagar_Numero_Nota_Fiscal(objConexao, iFiou_ID, string.Empty);
        }

        public static Exception Propagar_Numero_Nota_Fiscal(ConexaoSqlClient objConexao, String sFiou_Pkey)
        {
            return _Propagar_Numero_Nota_Fiscal(objConexao, Int32.MinValue, sFiou_Pkey);
        }

        /// <summary>
        /// Adds only the keys that were given. Any exception is rethrown unchanged, so whenever
        /// this returns, the result is null.
        /// </summary>
        private static Exception _Propagar_Numero_Nota_Fiscal(ConexaoSqlClient objConexao, Int32 iFiou_ID, String sFiou_Pkey)
        {
            try
            {
                Stored_Procedure objSP = new Stored_Procedure("sp_Negocios_Nota_Fiscal_Propria_Propagar_Numero_Nota_Fiscal");
                if (iFiou_ID != Int32.MinValue)
                    objSP.Adicionar_Parametro("@fiou_id", SqlDbType.Int, iFiou_ID);

                if (!sFiou_Pkey.IsNullOrWhiteSpace())
                    objSP.Adicionar_Parametro("@fiou_pkey", SqlDbType.VarChar, sFiou_Pkey);

                objConexao.Executar_Stored_Procedure(objSP);

                return null;
            }
            catch (Exception)
            {                
                throw;
            }
        }
        #endregion

    }
}
