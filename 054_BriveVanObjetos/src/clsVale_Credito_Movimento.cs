using CALTARIX.Exceptions;
using System;
using System.Data;
using EVRANO;
using CALTARIX.Std.CALTARIX_Cast;
using CALTARIX.Std.Extensions;

namespace BriveVan.Objetos
{
    /// <summary>
    /// Classe que representa a tabela <strong>vale_credito_movimento</strong> e permite ações como inserir, carregar e atualizar registros no banco de dados.
    /// </summary>
    public class clsVale_Credito_Movimento : ClasseBase
    {
        #region Referencias

        /// <summary>
        /// Armazena o ID do vale crédito
        /// </summary>
        private string myVlcmv_vlcrd_id = string.Empty;
        /// <summary>
        /// Armazena um objeto da classe clsVale_Credito
        /// </summary>
        private clsVale_Credito myVale_Credito = null;
        /// <summary>
        /// Armazena o fiou_fkey referente à nota fiscal de saída.
        /// </summary>
        private string myVlcmv_fiou_fkey = string.Empty;
        /// <summary>
        /// Armazena um objeto da classe Nota_Fiscal_Propria
        /// </summary>
        private clsNota_Fiscal_Propria myNota_Fiscal_Propria = null;
        /// <summary>
        /// Retorna o vale crédito
        /// </summary>
        public clsVale_Credito Vale_Credito
        {
            get
            {
                // Loads the credit voucher on first read when its key is not blank, sharing an
                // open connection or using a short-lived one of its own.
                if (myVale_Credito == null && !myVlcmv_vlcrd_id.IsNullOrWhiteSpace())
                {
                    if (myConexao.Estado_Conexao == ConnectionState.Open)
                    {
                        myVale_Credito = new clsVale_Credito(mySessao, myConexao);
                        myVale_Credito.ID = myVlcmv_vlcrd_id;
                        myVale_Credito.Carregar();
                    }
                    else
                    {
                        myVale_Credito = new clsVale_Credito(mySessao, myConexao.String_Conexao);
                        myVale_Credito.ID = myVlcmv_vlcrd_id;
                        myVale_Credito.Carregar();
                        myVale_Credito.Conexao.Fechar();
                    }
                }
                return myVale_Credito;
            }

            // Keeps the voucher key in step with the assigned object. Null empties it, and Inserir
            // then refuses to run.
            set
            {
                myVale_Credito = value;
                if (value != null)
                    myVlcmv_vlcrd_id = myVale_Credito.ID;
                else
                    myVlcmv_vlcrd_id = string.Empty;
            }
        }
        /// <summary>
        /// Retorna a nota fiscal própria (fiou) referente à nota fiscal de saída.
        /// </summary>
        public clsNota_Fiscal_Propria Nota_Fiscal_Propria
        {
            get
            {
                if (myNota_Fiscal_Propria == null && !myVlcmv_fiou_fkey.IsNullOrWhiteSpace())
                {
                    if (myConexao.Estado_Conexao == ConnectionState.Open)
                    {
                        // The invoice is looked up through Pkey, not ID.
                        myNota_Fiscal_Propria = new clsNota_Fiscal_Propria(mySessao, myConexao);
                        myNota_Fiscal_Propria.Pkey = myVlcmv_fiou_fkey;
                        myNota_Fiscal_Propria.Carregar();
                    }
                    else
                    {
                        myNota_Fiscal_Propria = new clsNota_Fiscal_Propria(mySessao, myConexao.String_Conexao);
                        myNota_Fiscal_Propria.Pkey = myVlcmv_fiou_fkey;
                        myNota_Fiscal_Propria.Carregar();
                        myNota_Fiscal_Propria.Conexao.Fechar();
                    }
                }
                return myNota_Fiscal_Propria;
            }

            set
            {
                // Copies the invoice Pkey at assignment time. Null empties it, and Inserir then
                // sends NULL.
                myNota_Fiscal_Propria = value;
                if (value != null)
                    myVlcmv_fiou_fkey = myNota_Fiscal_Propria.Pkey;
                else
                    myVlcmv_fiou_fkey = string.Empty;
            }
        }

        #endregion

        #region Propriedades

        /// <summary>
        /// Retorna ou atribui o ID único do movimento do vale crédito
        /// </summary>
        public string ID { get; set; } = string.Empty;
        /// <summary>
        /// Retorna ou atribui as observações sobre o movimento do vale crédito.
        /// </summary>
        public string Observacoes { get; set; } = string.Empty;
        /// <summary>
        /// Retorna ou atribui o valor do movimento do vale crédito.
        /// </summary>
        public double Valor { get; set; } = 0;
        #endregion

        #region Construtores
        /// <summary>
        /// Constructor padrão que recebe uma sessão.
        /// </summary>
        /// <param name="objSessao">Sessão para utilizar a conexão com o banco de dados.</param>
        public clsVale_Credito_Movimento(clsSessao objSessao) : base(objSessao) { }

        /// <summary>
        /// Constructor padrão que recebe uma sessão e uma string de conexão.
        /// </summary>
        /// <param name="objSessao">Sessão atual da tela.</param>
        /// <param name="sString_Conexao">String de conexão com o banco de dados.</param>
        public clsVale_Credito_Movimento(clsSessao objSessao, string sString_Conexao) : base(objSessao, sString_Conexao) { }

        /// <summary>
        /// Constructor padrão que recebe uma sessão e uma conexão com o banco.
        /// </summary>
        /// <param name="objSessao">Sessão atual da tela.</param>
        /// <param name="objConexao">Conexão com o banco de dados.</param>
        public clsVale_Credito_Movimento(clsSessao objSessao, ConexaoSqlClient objConexao) : base(objSessao, objConexao) { }
        #endregion

        #region Métodos
        /// <summary>
        /// Método sem implementação; não grava dados no banco de dados.
        /// </summary>
        private void Salvar()
        {

        }

        /// <summary>
        /// Insere um movimento de vale crédito no banco de dados.
        /// </summary>
        public void Inserir()
        {
            // The check reads the key field, not the Vale_Credito object. Assigning through the
            // property is enough, and no voucher load is triggered.
            if (string.IsNullOrWhiteSpace(myVlcmv_vlcrd_id))
                throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("Vale Crédito"));

            Stored_Procedure objStored = new Stored_Procedure("sp_clsVale_Credito_Movimento_Inserir");
            // The new movement key comes back through @chave and is read from Retorno_Valor after
            // execution.
            objStored.Adicionar_Parametro_Retorno("@chave", SqlDbType.Int);
            // The voucher key is sent as Int, so it must hold numeric text.
            objStored.Adicionar_Parametro("@vlcmv_vlcrd_id", SqlDbType.Int, myVlcmv_vlcrd_id, false);
            objStored.Adicionar_Parametro("@vlcmv_sessa_id", SqlDbType.Int, mySessao.ID, false);
            objStored.Adicionar_Parametro("@vlcmv_observacoes", SqlDbType.VarChar, Observacoes, false);
            objStored.Adicionar_Parametro("@vlcmv_valor", SqlDbType.Money, Valor, false);
            // The outgoing invoice is optional. An empty key is sent as SQL NULL rather than as an
            // empty string.
            if (!myVlcmv_fiou_fkey.IsNullOrWhiteSpace())
                objStored.Adicionar_Parametro("@vlcmv_fiou_fkey", SqlDbType.Char, myVlcmv_fiou_fkey, false);
            else
                objStored.Adicionar_Parametro("@vlcmv_fiou_fkey", SqlDbType.Char, DBNull.Value, false);
            // This method always sends the other two references as NULL.
            objStored.Adicionar_Parametro("@vlcmv_fiin_fkey", SqlDbType.Char, DBNull.Value, false);
            objStored.Adicionar_Parametro("@vlcmv_remo_fkey", SqlDbType.Char, DBNull.Value, false);
            try
            {
                myConexao.Executar_Stored_Procedure(objStored);
                // ID and the loaded flag are set only after the procedure succeeds. On failure the
                // object stays with a blank ID.
                ID = (objStored.Retorno_Valor).ToString();
                myCarregado = true;
            }
            catch (Exception ex)
            {
                throw Erros.Traduzir_Erro(ex);
            }
        }
        #endregion
    }
}
