/*
 * Holds the price of one dispatch packaging in one currency; a row is identified by the pair of
 * packaging key and currency key rather than by an ID of its own. Salvar, Carregar and Excluir
 * each send that pair to a stored procedure, and Carregar copies a found row into the object
 * through _Carregar_Campos. The packaging and the currency are kept as key strings and turned into
 * loaded objects only when their properties are first read. The loaded object is then cached until
 * a load or an assignment replaces it.
 */
using System;
using System.Data;
using System.Windows.Forms.VisualStyles;
using EVRANO;
using EVRANOLib;
using CALTARIXLib;
using CALTARIX.Exceptions;

namespace BriveVan.Objetos
{
    /// <summary>
    /// Valor da embalagem para despacho em cada moeda
    /// </summary>
    public class clsEmbalagem_Despacho_Preco : ClasseBase
    {
        /// <summary>
        /// Key of the currency; sent as the currency half of the composite key by every database
        /// method.
        /// </summary>
        private string myMoeda_Id = string.Empty;
        /// <summary>
        /// Moeda deste valor
        /// </summary>
        public clsMoeda Moeda
        {
            // Loads the currency on first read from myMoeda_Id and caches it; with a cached object
            // or an empty key it returns what it holds without any query.
            get
            {
                if (myMoeda == null && myMoeda_Id != string.Empty)
                {
                    // Reuses the shared connection when it is open; otherwise the currency opens
                    // its own from the connection string and closes it straight after loading.
                    if (myConexao.Estado_Conexao == ConnectionState.Open)
                    {
                        myMoeda = new clsMoeda(mySessao, myConexao);
                        myMoeda.ID = myMoeda_Id;
                        myMoeda.Carregar();
                    }
                    else
                    {
                        myMoeda = new clsMoeda(mySessao, myConexao.String_Conexao);
                        myMoeda.ID = myMoeda_Id;
                        myMoeda.Carregar();
                        myMoeda.Conexao.Fechar();
                    }
                }
                return myMoeda;
            }
            // Assigning a currency also replaces the key used by Salvar, Carregar and Excluir.
            set
            {
                myMoeda = value;
                myMoeda_Id = myMoeda?.ID;
            }
        }
        private clsMoeda myMoeda = null;

        /// <summary>
        /// Key of the packaging, the other half of the composite key.
        /// </summary>
        private string myEmbalagem_Despacho_Id = string.Empty;
        private clsEmbalagem_Despacho myEmbalagem_Despacho = null;
        public clsEmbalagem_Despacho Embalagem_Despacho
        {
            // Same lazy load as Moeda: the first read with a non-empty key loads and caches the
            // packaging. It uses the shared connection if that is open, or else a private one that
            // is closed after loading.
            get
            {
                if (myEmbalagem_Despacho == null && myEmbalagem_Despacho_Id != string.Empty)
                {
                    if (myConexao.Estado_Conexao == ConnectionState.Open)
                    {
                        myEmbalagem_Despacho = new clsEmbalagem_Despacho(mySessao, myConexao);
                        myEmbalagem_Despacho.ID = myEmbalagem_Despacho_Id;
                        myEmbalagem_Despacho.Carregar();
                    }
                    else
                    {
                        myEmbalagem_Despacho = new clsEmbalagem_Despacho(mySessao, myConexao.String_Conexao);
                        myEmbalagem_Despacho.ID = myEmbalagem_Despacho_Id;
                        myEmbalagem_Despacho.Carregar();
                        myEmbalagem_Despacho.Conexao.Fechar();
                    }
                }
                return myEmbalagem_Despacho;
            }
            set
            {
                // Assigning a packaging also replaces the key sent to the database by every
                // method.
                myEmbalagem_Despacho = value;
                myEmbalagem_Despacho_Id = myEmbalagem_Despacho?.ID;
            }
        }
        /// <summary>
        /// Valor do despacho em cada moeda
        /// </summary>
        public double Preco { get; set; } = 0.00;
        public clsEmbalagem_Despacho_Preco(clsSessao objSessao) : base(objSessao)
        {
        }
        public clsEmbalagem_Despacho_Preco(clsSessao objSessao, string sString_Conexao) : base(objSessao, sString_Conexao)
        {
        }
        public clsEmbalagem_Despacho_Preco(clsSessao objSessao, ConexaoSqlClient objConexao) : base(objSessao, objConexao)
        {
        }

        /// <summary>
        /// Grava os dados da classe na atmosfera
        /// </summary>
        public void Salvar()
        {
            if (string.IsNullOrWhiteSpace(myEmbalagem_Despacho_Id) == true && string.IsNullOrWhiteSpace(myMoeda_Id) == true)
            {
                throw CALTARIX.Exceptions.Erros.Traduzir_Erro(new CALTARIX.Exceptions.CampoNaoPreenchido_Exception("ID"));
            }

            Stored_Procedure objSP = new Stored_Procedure("sp_clsEmbalagem_Despacho_Preco_Salvar_Atualizar");
            // Both keys go as Int parameters from their string form, together with the price as
            // Money.
            objSP.Adicionar_Parametro("@emdpr_embds_id", SqlDbType.Int, myEmbalagem_Despacho_Id, false);
            objSP.Adicionar_Parametro("@emdpr_mone_id", SqlDbType.Int, myMoeda_Id, false);
            objSP.Adicionar_Parametro("@emdpr_preco", SqlDbType.Money, Preco, false);
            // Failures are rethrown through Erros.Traduzir_Erro before myCarregado is set, so the
            // flag turns true only after a successful write.
            try
            {
                myConexao.Executar_Stored_Procedure(objSP);
            }
            catch (Exception erro)
            {
                throw Erros.Traduzir_Erro(erro);
            }
            myCarregado = true;
        }

        /// <summary>
        /// Busca os dados do itens na atmosfera
        /// </summary>
        public bool Carregar()
        {
            if (string.IsNullOrWhiteSpace(myEmbalagem_Despacho_Id) == true && string.IsNullOrWhiteSpace(myMoeda_Id) == true)
            {
                throw CALTARIX.Exceptions.Erros.Traduzir_Erro(new CALTARIX.Exceptions.CampoNaoPreenchido_Exception("ID"));
            }

            // Looks up the single row matching both keys.
            Stored_Procedure objSP = new Stored_Procedure("sp_clsEmbalagem_Despacho_Preco_Carregar_ID");
            objSP.Adicionar_Parametro("@emdpr_embds_id", SqlDbType.Int, myEmbalagem_Despacho_Id, false);
            objSP.Adicionar_Parametro("@emdpr_mone_id", SqlDbType.Int, myMoeda_Id, false);
            try
            {
                myConexao.Carregar_Stored_Procedure(objSP, ConexaoSqlClient.eTipo_Retorno_SP.Dataset);
            }
            catch (Exception erro)
            {
                throw Erros.Traduzir_Erro(erro);
            }
            // With no matching row the properties keep their values and false is returned;
            // otherwise the row is copied in and true is returned. The dataset is disposed once
            // its values are read.
            if (objSP.Retorno_DataSet.Tables[0].Rows.Count > 0)
            {
                _Carregar_Campos(objSP.Retorno_DataSet);
            }
            bool bolRetorno = objSP.Retorno_DataSet.Tables[0].Rows.Count > 0;
            objSP.Retorno_DataSet.Dispose();
            objSP = null;
            return bolRetorno;
        }

        /// <summary>
        /// Apaga este item da atmosfera
        /// </summary>
        public void Excluir()
        {
            if (string.IsNullOrWhiteSpace(myEmbalagem_Despacho_Id) == true && string.IsNullOrWhiteSpace(myMoeda_Id) == true)
            {
                throw CALTARIX.Exceptions.Erros.Traduzir_Erro(new CALTARIX.Exceptions.CampoNaoPreenchido_Exception("ID"));
            }

            // Deletes by the same composite key; the object's properties and cached objects are
            // left as they are after the call.
            Stored_Procedure objSP = new Stored_Procedure("sp_clsEmbalagem_Despacho_Preco_Excluir");
            objSP.Adicionar_Parametro("@emdpr_embds_id", SqlDbType.Int, myEmbalagem_Despacho_Id, false);
            objSP.Adicionar_Parametro("@emdpr_mone_id", SqlDbType.Int, myMoeda_Id, false);
            try
            {
                myConexao.Executar_Stored_Procedure(objSP);
            }
            catch (Exception erro)
            {
                throw Erros.Traduzir_Erro(erro);
            }
        }

        private void _Carregar_Campos(DataSet dsQry)
        {
            myCarregado = true;

            myEmbalagem_Despacho = null;
            myEmbalagem_Despacho_Id = dsQry.Tables[0].Rows[0]["emdpr_embds_id"].ToString();
            myMoeda = null;
            myMoeda_Id = dsQry.Tables[0].Rows[0]["emdpr_mone_id"].ToString();
            Preco = Convert.ToDouble(dsQry.Tables[0].Rows[0]["emdpr_preco"]);
        }
    }
}
