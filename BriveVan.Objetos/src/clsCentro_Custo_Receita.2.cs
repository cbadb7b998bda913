/*
 * Represents a cost or revenue centre row that can load its child centres on demand. Carregar
 * fetches the row by ID, and _Carregar_Campos copies its key, name and classification. Reading
 * Centros_Custo_Receita while its list is empty runs Carregar_Centros_Filhos, which queries
 * children by this object's Classificacao. It then loads each child through its own Carregar,
 * sharing the session and connection. Classificacao must therefore already be loaded before the
 * children are read.
 */
using System;
using System.Collections.Generic;
using CALTARIX;
using CALTARIX.Exceptions;
using System.Data;

namespace BriveVan.Objetos
{
    /// <summary>
    /// Classe que representa a classificação de um centro de custo ou receita do FCI
    /// </summary>
    [Serializable]
    public class clsCentro_Custo_Receita : ClasseBase
    {
        #region Enumarations

        /// <summary>
        /// Enumeração com tipo de Centro
        /// </summary>
        public enum eTipo_Centro
        {
            
            /// <summary>
            /// Centro de Receita
            /// </summary>
            Centro_de_Receita,
            
            /// <summary>
            /// Centro de Custo
            /// </summary>
            Centro_de_Custo

        }

        #endregion

        #region Propriedades

        /// <summary>
        /// Holds Centro_de_Receita, the enum's first member, until _Carregar_Campos runs.
        /// </summary>
        private eTipo_Centro myTipo_Centro;
        public eTipo_Centro Tipo_Centro
        {
            get { return myTipo_Centro; }
            set { myTipo_Centro = value; }
        }
        #endregion

        #region Propriedades
        private string myID = string.Empty;
        public string ID
        {
            get { return myID; }
            set { myID = value; }
        }
        #endregion

        #region Propriedades
        private string myNome = string.Empty;
        public string Nome
        {
            get { return myNome; }
            set { myNome = value; }
        }
        #endregion

        #region Propriedades
        /// <summary>
        /// Starts empty and is filled by Carregar_Centros_Filhos on the first read of
        /// Centros_Custo_Receita.
        /// </summary>
        private List<clsCentro_Custo_Receita> myCentros_Custo_Receita = new List<clsCentro_Custo_Receita>();
        public List<clsCentro_Custo_Receita> Centros_Custo_Receita
        {
            get {
                // An empty list is the only sign that children are not yet loaded, so a centre
                // with no children queries the database again on every read. The same list
                // instance is returned each time, so changes made by callers persist.
                if (myCentros_Custo_Receita.Count == 0) Carregar_Centros_Filhos();
                return myCentros_Custo_Receita; 
            }
            
        }
        #endregion

        #region Propriedades
        private string myClassificacao = string.Empty;
        public string Classificacao
        {
            get { return myClassificacao; }
            set { myClassificacao = value; }
        }
        #endregion

        #region Construtores

        public clsCentro_Custo_Receita(clsSessao objSessao) : base(objSessao) { }
        public clsCentro_Custo_Receita(clsSessao objSessao, String sString_Conexao) : base(objSessao, sString_Conexao) { }
        public clsCentro_Custo_Receita(clsSessao objSessao, CALTARIX.ConexaoSqlClient objConexao) : base(objSessao, objConexao) { }
        #endregion

        #region Metodos Públicos

        private void Salvar()
        {
        }


        public bool Carregar()
        {
            // A blank ID throws before any query is made.
            if (string.IsNullOrWhiteSpace(myID))
            {
                throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("ID"));
            }

            Stored_Procedure objSP = new Stored_Procedure("sp_EVRANO_clsCentro_Custo_Receita_Carregar_ID");
            objSP.Adicionar_Parametro("@ID", SqlDbType.Char, myID);
            try
            {
                myConexao.Carregar_Stored_Procedure(objSP);
            }
            catch (Exception ex)
            {
                throw Erros.Traduzir_Erro(ex);
            }
            // When no row is found, the fields keep their previous values and the method returns
            // false.
            if (objSP.Retorno_DataSet.Tables[0].Rows.Count > 0)
            {
                _Carregar_Campos(objSP.Retorno_DataSet);
            }
            bool s = objSP.Retorno_DataSet.Tables[0].Rows.Count > 0;
            objSP.Retorno_DataSet.Dispose();
            objSP = null;
            return s;
        }


        #endregion

        #region Metodos Privados

        private void _Carregar_Campos(System.Data.DataSet dsQry)
        {
            this.myCarregado = true;
            this.myID = dsQry.Tables[0].Rows[0]["acco_pkey"].ToString();
            this.myNome = dsQry.Tables[0].Rows[0]["acco_desc"].ToString();
            this.myClassificacao = dsQry.Tables[0].Rows[0]["acco_classificacao"].ToString();
            // Every loaded row gets Centro_de_Custo; no column is read to decide the type.
            this.myTipo_Centro = eTipo_Centro.Centro_de_Custo;

        }

        private void Carregar_Centros_Filhos()
        {
            // Uses whatever Classificacao holds at the moment of the call, so this object should
            // be loaded before its children are requested.
            Stored_Procedure objSP = new Stored_Procedure("sp_EVRANO_clsCentro_Custo_Receita_Carregar_Centro_Filhos");
            objSP.Adicionar_Parametro("@Classificacao_Pai", SqlDbType.VarChar, myClassificacao);
            // Not wrapped in Erros.Traduzir_Erro, so a failure here surfaces from the
            // Centros_Custo_Receita getter exactly as thrown.
            myConexao.Carregar_Stored_Procedure(objSP);
            foreach (DataRow linha in objSP.Retorno_DataSet.Tables[0].Rows)
            {
                // Each child gets its own query by acco_pkey, so three children cost four
                // procedure calls including the list query. A child whose Carregar finds no row is
                // still added, with only ID set.
                clsCentro_Custo_Receita objCentro_Filho = new clsCentro_Custo_Receita(mySessao, myConexao);
                objCentro_Filho.ID = linha["acco_pkey"].ToString();
                objCentro_Filho.Carregar();
                myCentros_Custo_Receita.Add(objCentro_Filho);

            }

        }
        
        #endregion
 
    }
}
