using System;
using System.Collections.Generic;
using System.Data;
using CALTARIX.Exceptions;
using EVRANO;

namespace BriveVan.Objetos
{
    /// <summary>
    /// Classe para Representar o Centro de Receita.
    /// </summary>
    /// <seealso cref="BriveVan.Objetos.ClasseBase" />
    [Serializable()]
    public class clsCentro_Custo_Receita : ClasseBase
    {
        private eTipo_Centro myTipo_Centro;

        /// <summary>
        /// Gets or sets the tipo centro.
        /// </summary>
        /// <value>
        /// The tipo centro.
        /// </value>
        public eTipo_Centro Tipo_Centro
        {
            get
            {
                return myTipo_Centro;
            }
            set
            {
                myTipo_Centro = value;
            }
        }

        /// <summary>
        /// Gets or sets the ID.
        /// </summary>
        /// <value>
        /// The id.
        /// </value>
        public string ID
        {
            get
            {
                return myID;
            }
            set
            {
                myID = value;
            }
        }

        /// <summary>
        /// Gets or sets the nome.
        /// </summary>
        /// <value>
        /// The nome.
        /// </value>
        public string Nome
        {
            get
            {
                return myNome;
            }
            set
            {
                myNome = value;
            }
        }

        /// <summary>
        /// Gets the centros_ custo_ receita.
        /// </summary>
        /// <value>
        /// The centros_ custo_ receita.
        /// </value>
        public List<clsCentro_Custo_Receita> Centros_Custo_Receita
        {
            get
            {
                // Children load only while the list is empty. A centre with no children therefore
                // queries the database again on every read of this property.
                if (myCentros_Custo_Receita.Count == 0)
                    Carregar_Centros_Filhos();
                return myCentros_Custo_Receita;
            }
        }

        /// <summary>
        /// Gets or sets the classificacao.
        /// </summary>
        /// <value>
        /// The classificacao.
        /// </value>
        public string Classificacao
        {
            get
            {
                return myClassificacao;
            }
            set
            {
                myClassificacao = value;
            }
        }

        /// <summary>
        /// The id é um Code no BD, por isto uma string
        /// </summary>
        private string myID = string.Empty;
        private string myNome = string.Empty;
        private string myClassificacao = string.Empty;
        private List<clsCentro_Custo_Receita> myCentros_Custo_Receita = new List<clsCentro_Custo_Receita>();

        #region enum
        /// <summary>
        /// Enum para definir o tipo de centro
        /// </summary>
        public enum eTipo_Centro
        {
            /// <summary>
            /// centro_de recebimento
            /// </summary>
            Centro_de_Receita,

            /// <summary>
            /// centro_de_custo
            /// </summary>
            Centro_de_Custo
        }
        #endregion

        /// <summary>
        /// Construtor da classe
        /// </summary>
        /// <param name="objSessao">Objeto de sessao</param>
        public clsCentro_Custo_Receita(clsSessao objSessao) :
            base(objSessao) { }

        /// <summary>
        /// Construtor da Classe.
        /// </summary>
        /// <param name="objSessao">Sessao do Sistema.</param>
        /// <param name="sString_Conexao">String de Conexão.</param>
        public clsCentro_Custo_Receita(clsSessao objSessao, string sString_Conexao) :
            base(objSessao, sString_Conexao) { }

        /// <summary>
        /// Construtor da Classe.
        /// </summary>
        /// <param name="objSessao">Sessao do Sistema.</param>
        /// <param name="objConexao">Objeto de Conexão.</param>
        public clsCentro_Custo_Receita(clsSessao objSessao, ConexaoSqlClient objConexao) :
            base(objSessao, objConexao) { }

        private void Salvar()
        {
        }

        /// <summary>
        /// Carrega as informações no objeto
        /// </summary>
        /// <returns>True se o registro foi encontrado</returns>
        public bool Carregar()
        {
            // se estiver vazio... gera um erro
            if (string.IsNullOrWhiteSpace(myID))
            {
                throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("ID"));
            }
            // The ID is required. A blank or whitespace ID throws a translated CampoNaoPreenchido
            // error before any database call is made.
            Stored_Procedure objStored = new Stored_Procedure("sp_EVRANO_clsCentro_Custo_Receita_Carregar_ID");
            objStored.Adicionar_Parametro("@ID", SqlDbType.Char, myID, false);
            try
            {
                myConexao.Carregar_Stored_Procedure(objStored, ConexaoSqlClient.eTipo_Retorno_SP.DataSet);
            }
            catch (Exception e)
            {
                throw Erros.Traduzir_Erro(e);
            }

            // Only the first row is read. When no row comes back, the fields keep their previous
            // values and the method returns false.
            if (objStored.Retorno_DataSet.Tables[0].Rows.Count > 0)
            {
                _Carregar_Campos(objStored.Retorno_DataSet);
            }

            bool Result = objStored.Retorno_DataSet.Tables[0].Rows.Count > 0;
            // The row count is read into Result before the DataSet is disposed, because the
            // DataSet cannot be used after this point.
            objStored.Retorno_DataSet.Dispose();
            objStored = null;
            return Result;
        }

        private void _Carregar_Campos(DataSet dsQry)
        {
            myCarregado = true;
            myID = dsQry.Tables[0].Rows[0]["acco_pkey"].ToString();
            myNome = dsQry.Tables[0].Rows[0]["acco_desc"].ToString();
            myClassificacao = dsQry.Tables[0].Rows[0]["acco_classificacao"].ToString();
            // The type is set to Centro_de_Custo here whatever the row holds. Any value assigned
            // to Tipo_Centro earlier is replaced on load.
            myTipo_Centro = eTipo_Centro.Centro_de_Custo;
        }

        private void Carregar_Centros_Filhos()
        {
            // Children are looked up by this centre's Classificacao, so Carregar or a set
            // Classificacao must come first. Otherwise the search uses the empty default.
            Stored_Procedure objStored = new Stored_Procedure("sp_EVRANO_clsCentro_Custo_Receita_Carregar_Centro_Filhos");
            objStored.Adicionar_Parametro("@Classificacao_Pai", SqlDbType.VarChar, myClassificacao, false);
            myConexao.Carregar_Stored_Procedure(objStored, ConexaoSqlClient.eTipo_Retorno_SP.DataSet);

            //Carregar os Resultados
            foreach (DataRow L in objStored.Retorno_DataSet.Tables[0].Rows)
            {
                // Each child shares this object's session and connection and is loaded with its
                // own Carregar call, so each child costs one more query. A row with a blank
                // acco_pkey makes that Carregar throw.
                clsCentro_Custo_Receita obj = new clsCentro_Custo_Receita(mySessao, myConexao);
                obj.ID = L["acco_pkey"].ToString();
                obj.Carregar();
                myCentros_Custo_Receita.Add(obj);
            }
        }
    }
}
