/*
 * Keeps one Gerador_Produto_Atributo row in sync with this object; each attribute belongs to a
 * Gerador_Produto. Salvar inserts or updates the general fields. The numeric settings (decimal
 * precision and the minimum and maximum values) are saved only by Atualizar_Configuracao_Numerica,
 * which needs an existing ID. Carregar reads a row by ID and fills every property. Existe_Nome and
 * Existe_Apelido look for duplicates within the same parent product. The parent is stored as its
 * id and its object is loaded only when first read.
 */
using System;
using System.Data;
using System.Linq.Expressions;
using System.Runtime.CompilerServices;

using CALTARIX;
using CALTARIX.Exceptions;
using CALTARIX.Extensions;
using CALTARIX.Funcoes;
using CALTARIX.Objects;
using Microsoft.Data.SqlClient;

namespace BriveVan.Objetos.Gerador
{
    public class clsGerador_Produto_Atributo : ClasseBase
    {
        public int Gerador_Produto_ID
        {
            get { return this.myGratr_gerad_id; }
        }        
        /// <summary>
        /// On the first get, loads the parent product from the stored id when that id is set. An
        /// open connection is reused; otherwise the product uses its own connection, which is
        /// closed after Carregar. The result is cached until the setter runs or a new load clears
        /// it.
        /// </summary>
        public clsGerador_Produto Gerador_Produto
        { 
            get
            {
                if(myGerador_Produto == null && 
                   myGratr_gerad_id != int.MinValue)
                {
                    if (myConexao.Estado_Conexao == ConnectionState.Open)
                    {
                        this.myGerador_Produto = new clsGerador_Produto(this.mySessao, this.myConexao);
                        this.myGerador_Produto.ID = this.myGratr_gerad_id;
                        this.myGerador_Produto.Carregar();
                    }
                    else
                    {
                        this.myGerador_Produto = new clsGerador_Produto(this.mySessao, this.myConexao.String_Conexao);
                        this.myGerador_Produto.ID = this.myGratr_gerad_id;
                        this.myGerador_Produto.Carregar();
                        this.myGerador_Produto.Conexao.Fechar();
                    }
                }

                return this.myGerador_Produto;
            }
            set
            {
                this.myGerador_Produto = value;

                // Copies the product's ID, so a product that has not been saved yet leaves the id
                // at int.MinValue.
                if (value != null)
                    myGratr_gerad_id = myGerador_Produto.ID;
                else
                    myGratr_gerad_id = int.MinValue;
            }
        }

        public int ID { get; set; } = int.MinValue;         
        public string Nome { get; set; } = string.Empty;        
        public string Apelido { get; set; } = string.Empty;        
        public string Observacoes { get; set; } = string.Empty;        
        public int Ordem { get; set; } = int.MinValue;        
        /// <summary>
        /// Desconhecido (-1) marks an attribute whose type has not been chosen yet.
        /// </summary>
        public eTipoValor Tipo_Valor { get; set; } = eTipoValor.Desconhecido;
        public int Precisao_Decimais { get; set; } = int.MinValue;
        /// <summary>
        /// decimal.MinValue means no limit. It is read from a NULL column and written back as NULL.
        /// </summary>
        public decimal Valor_Minimo { get; set; } = decimal.MinValue;
        public decimal Valor_Maximo { get; set; } = decimal.MinValue;


        /// <summary>
        /// This is the parent id sent on insert and used by the name and nickname checks.
        /// </summary>
        private int myGratr_gerad_id = int.MinValue;
        private clsGerador_Produto myGerador_Produto = null;


        public clsGerador_Produto_Atributo(clsSessao objSessao) : base(objSessao)
        {
            
        }
        public clsGerador_Produto_Atributo(clsSessao objSessao, string sString_Conexao) : base(objSessao, sString_Conexao)
        {

        }
        public clsGerador_Produto_Atributo(clsSessao objSessao, ConexaoSqlClient objConexao) : base(objSessao, objConexao)
        {

        }
        
        /// <summary>
        /// The parent id and Tipo_Valor are sent only on insert, so the update procedure cannot
        /// change them. Precision and limits are never sent here.
        /// </summary>
        public void Salvar()
        {
            Stored_Procedure sp;


            if (ID == int.MinValue)
            {
                sp = new Stored_Procedure("sp_clsGerador_Produto_Atributo_Inserir");
                sp.Adicionar_Parametro_Retorno("@chave", SqlDbType.Int);
                sp.Adicionar_Parametro("@gratr_gerad_id", SqlDbType.Int, this.myGratr_gerad_id);
                sp.Adicionar_Parametro("@gratr_tipo_valor", SqlDbType.TinyInt, (int)Tipo_Valor);
            }
            else
            {
                sp = new Stored_Procedure("sp_clsGerador_Produto_Atributo_Atualizar");
                sp.Adicionar_Parametro("@gratr_id", SqlDbType.Int, this.ID);
            }

            sp.Adicionar_Parametro("@gratr_nome", SqlDbType.VarChar, Nome);
            sp.Adicionar_Parametro("@gratr_apelido", SqlDbType.VarChar, Apelido);
            sp.Adicionar_Parametro("@gratr_observacoes", SqlDbType.VarChar, Observacoes);
            sp.Adicionar_Parametro("@gratr_ordem", SqlDbType.Int, Ordem);
            sp.Adicionar_Parametro("@gratr_alteracao_sessa_id", SqlDbType.Int, this.mySessao.ID);

            try
            {
                this.myConexao.Executar_Stored_Procedure(sp);
            }
            catch (Exception e)
            {
                throw Erros.Traduzir_Erro(e);
            }

            if (ID == int.MinValue)
            {
                // The new key comes from the @chave return parameter. It is assigned only after
                // this test, so the insert branch is still recognised.
                this.ID = Convert.ToInt32(sp.Retorno_Valor);
                this.myCarregado = true;
            }
        }

        /// <summary>
        /// Same flow as the product's Carregar: throws when ID is unset, returns false when no row
        /// matches, and disposes the DataSet.
        /// </summary>
        public bool Carregar()
        {
            if (ID == int.MinValue)
            {
                throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("ID"));
            }


            Stored_Procedure objSP = new Stored_Procedure("sp_clsGerador_Produto_Atributo_Carregar_ID");
            objSP.Adicionar_Parametro("@gratr_id", SqlDbType.Int, this.ID);

            try
            {
                this.myConexao.Carregar_Stored_Procedure(objSP, ConexaoSqlClient.eTipo_Retorno_SP.DataSet_Dados);
            }
            catch (Exception e)
            {
                throw Erros.Traduzir_Erro(e);
            }

            if (objSP.Retorno_DataSet.Tables[0].Rows.Count > 0)
            {
                _Carregar_Campos(objSP.Retorno_DataSet);
            }

            bool bRetorno = objSP.Retorno_DataSet.Tables[0].Rows.Count > 0;
            objSP.Retorno_DataSet.Dispose();

            return bRetorno;
        }
        private void _Carregar_Campos(DataSet dsQry)
        {
            this.myCarregado = true;

            DataRow dr = dsQry.Tables[0].Rows[0];

            ID = Convert.ToInt32(dr["gratr_id"]);
            this.myGratr_gerad_id = Convert.ToInt32(dr["gratr_gerad_id"]);
            // Dropping the cached parent makes the Gerador_Produto getter load the parent that
            // matches the id just read.
            myGerador_Produto = null;
            
            Nome = dr["gratr_nome"].ToString();
            Apelido = dr["gratr_apelido"].ToString();
            Observacoes = dr["gratr_observacoes"].ToString();
            Ordem = Convert.ToInt32(dr["gratr_ordem"]);
            // The stored number is cast straight to eTipoValor, so a value outside the enum still
            // yields an unnamed enum value.
            Tipo_Valor = (eTipoValor)Convert.ToInt32(dr["gratr_tipo_valor"]);
            Precisao_Decimais = Convert.ToInt32(dr["gratr_precisao_decimais"]);
            // A NULL limit is read as decimal.MinValue, meaning no limit.
            Valor_Minimo = !dr["gratr_numero_minimo"].Equals(DBNull.Value) ? Convert.ToDecimal(dr["gratr_numero_minimo"]) : decimal.MinValue;
            Valor_Maximo = !dr["gratr_numero_maximo"].Equals(DBNull.Value) ? Convert.ToDecimal(dr["gratr_numero_maximo"]) : decimal.MinValue;
        }

        /// <summary>
        /// Compares the trimmed Nome within the same parent. gratr_id_ignorar leaves one row out of
        /// the count, so an attribute being edited is not counted as its own duplicate. For
        /// example, Existe_Nome(12) on attribute 12 counts only its siblings.
        /// </summary>
        public bool Existe_Nome(int gratr_id_ignorar = int.MinValue)
        {
            string sQry = $"SELECT COUNT(0) FROM Gerador_Produto_Atributo WHERE gratr_nome = '{Texto.Duplicar_Aspa(this.Nome.Trim())}' AND gratr_gerad_id = {this.myGratr_gerad_id}";
            if (gratr_id_ignorar != int.MinValue)
                sQry += $" AND gratr_id <> {gratr_id_ignorar}";

            int iRetorno = Convert.ToInt32(this.myConexao.Pegar_Campo(sQry, null));
            return iRetorno > 0;
        }
        public bool Existe_Apelido(int gratr_id_ignorar = int.MinValue)
        {
            // Same check as Existe_Nome, but on the trimmed Apelido within the same parent.
            string sQry = $"SELECT COUNT(0) FROM Gerador_Produto_Atributo WHERE gratr_apelido = '{Texto.Duplicar_Aspa(this.Apelido.Trim())}' AND gratr_gerad_id = {this.myGratr_gerad_id}";
            if (gratr_id_ignorar != int.MinValue)
                sQry += $" AND gratr_id <> {gratr_id_ignorar}";

            int iRetorno = Convert.ToInt32(this.myConexao.Pegar_Campo(sQry, null));
            return iRetorno > 0;
        }


        /// <summary>
        /// Needs a saved ID. Errors from the procedure propagate as raised, without passing through
        /// Erros.Traduzir_Erro as in Salvar and Carregar.
        /// </summary>
        public void Atualizar_Configuracao_Numerica()
        {
            if (ID == int.MinValue)
            {
                throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("ID"));
            }

            
            Stored_Procedure sp = new Stored_Procedure("sp_clsGerador_Produto_Atributo_Atualizar_Configuracao_Numerica");
            sp.Adicionar_Parametro("@gratr_id", SqlDbType.Int, ID);
            sp.Adicionar_Parametro("@gratr_precisao_decimais", SqlDbType.TinyInt, this.Precisao_Decimais);
            // A limit still at decimal.MinValue is sent as NULL, clearing any limit already
            // stored.
            if (this.Valor_Minimo != decimal.MinValue)
                sp.Adicionar_Parametro("@gratr_numero_minimo", SqlDbType.Decimal, this.Valor_Minimo);
            else
                sp.Adicionar_Parametro("@gratr_numero_minimo", SqlDbType.Decimal, DBNull.Value);

            if (this.Valor_Maximo != decimal.MinValue)
                sp.Adicionar_Parametro("@gratr_numero_maximo", SqlDbType.Decimal, this.Valor_Maximo);
            else
                sp.Adicionar_Parametro("@gratr_numero_maximo", SqlDbType.Decimal, DBNull.Value);
            sp.Adicionar_Parametro("@gratr_alteracao_sessa_id", SqlDbType.Int, this.mySessao.ID);
            this.myConexao.Executar_Stored_Procedure(sp);
        }



        /// <summary>
        /// The integer values are what gets stored in gratr_tipo_valor, so renumbering them changes
        /// how existing rows are read.
        /// </summary>
        public enum eTipoValor : int
        {
            Desconhecido = -1,
            Lista_Valores = 0,
            Numerico = 1,
            Produto_Relacionado = 2
        }
    }
}
