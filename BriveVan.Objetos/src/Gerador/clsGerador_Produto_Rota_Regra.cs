/*
 * Represents one rule that links a product generator to a manufacturing route, plus the attribute
 * conditions attached to it. Both are persisted through stored procedures on the connection
 * inherited from ClasseBase. Salvar writes the rule row and gets its key on insert.
 * Gravar_Condicoes needs that key, so it must run afterwards; it replaces the stored conditions
 * and then runs a validation procedure. Carregar reads the rule and its conditions from a
 * two-table result, and the related generator and route objects are loaded lazily from their
 * stored IDs. Int32.MinValue, Decimal.MinValue and DateTime.MinValue mean "not set" throughout.
 */
using System;
using System.Collections.Generic;
using CALTARIX;
using CALTARIX.Exceptions;
using System.Data;

namespace BriveVan.Objetos.Gerador
{
    public class clsGerador_Produto_Rota_Regra : ClasseBase
    {
        public const Int32 Erro_Regra_SP = 52270;

        #region Variáveis e Propriedades

        #region Simples

        /// <summary>
        /// Int32.MinValue marks a rule not yet inserted; Salvar uses it to choose between insert
        /// and update.
        /// </summary>
        public Int32 ID { get; set; } = Int32.MinValue;

        /// <summary>
        /// The foreign keys are kept apart from the cached objects so they are known even when
        /// those objects are not loaded; the Gerador_Produto and Rota_Matriz setters keep the two
        /// in step.
        /// </summary>
        private Int32 myGrrot_gerad_id = Int32.MinValue;
        private Int32 myGrrot_rotaf_id = Int32.MinValue;
        public String Observacoes { get; set; } = String.Empty;
        /// <summary>
        /// DateTime.MinValue means the rule is active; only Alterar_Inativacao and _Carregar_Campos
        /// change it inside this class.
        /// </summary>
        public DateTime Data_Inativacao { get; set; } = DateTime.MinValue;

        /// <summary>
        /// Filled only from the database row in _Carregar_Campos; Salvar does not refresh them
        /// after writing.
        /// </summary>
        public DateTime Data_Criacao { get; private set; } = DateTime.MinValue;
        public DateTime Data_Alteracao { get; private set; } = DateTime.MinValue;

        /// <summary>
        /// Counts distinct attributes among the conditions, not the conditions themselves:
        /// conditions on attributes 5, 5 and 9 give 2, and an empty list gives 0.
        /// </summary>
        public Int32 Especificidade
        {
            get
            {
                HashSet<Int32> lAtributos = new HashSet<Int32>();

                foreach (var oCondicao in Condicoes)
                    lAtributos.Add(oCondicao.Atributo_ID);

                return lAtributos.Count;
            }
        }

        #endregion

        #region Objetos

        private clsGerador_Produto myGerador_Produto = null;

        public Int32 Gerador_Produto_ID { get { return myGrrot_gerad_id; } }

        public clsGerador_Produto Gerador_Produto
        {
            get
            {
                // Loads only once and only when an ID is known; with no ID the getter returns
                // null.
                if (myGerador_Produto == null && myGrrot_gerad_id != Int32.MinValue)
                {
                    // An already open connection is reused so the load runs on it. Otherwise the
                    // generator gets its own connection built from the connection string, and that
                    // connection is closed right after loading.
                    if (myConexao.Estado_Conexao == System.Data.ConnectionState.Open)
                    {
                        myGerador_Produto = new clsGerador_Produto(mySessao, myConexao);
                        myGerador_Produto.ID = myGrrot_gerad_id;
                        myGerador_Produto.Carregar();
                    }
                    else
                    {
                        myGerador_Produto = new clsGerador_Produto(mySessao, myConexao.String_Conexao);
                        myGerador_Produto.ID = myGrrot_gerad_id;
                        myGerador_Produto.Carregar();
                        myGerador_Produto.Conexao.Fechar();
                    }
                }

                return myGerador_Produto;
            }
            set
            {
                myGerador_Produto = value;

                // Assigning null also clears the stored ID, so Salvar will then reject the rule.
                if (value != null)
                    myGrrot_gerad_id = myGerador_Produto.ID;
                else
                    myGrrot_gerad_id = Int32.MinValue;
            }
        }

        private clsRota_Fabricacao myRota_Matriz = null;

        public Int32 Rota_Matriz_ID { get { return myGrrot_rotaf_id; } }

        public clsRota_Fabricacao Rota_Matriz
        {
            get
            {
                if (myRota_Matriz == null && myGrrot_rotaf_id != Int32.MinValue)
                {
                    if (myConexao.Estado_Conexao == System.Data.ConnectionState.Open)
                    {
                        myRota_Matriz = new clsRota_Fabricacao(mySessao, myConexao);
                        // The route object takes its ID as a string, so the integer key is
                        // converted here and converted back in the setter.
                        myRota_Matriz.ID = Convert.ToString(myGrrot_rotaf_id);
                        myRota_Matriz.Carregar();
                    }
                    else
                    {
                        myRota_Matriz = new clsRota_Fabricacao(mySessao, myConexao.String_Conexao);
                        myRota_Matriz.ID = Convert.ToString(myGrrot_rotaf_id);
                        myRota_Matriz.Carregar();
                        myRota_Matriz.Conexao.Fechar();
                    }
                }

                return myRota_Matriz;
            }
            set
            {
                myRota_Matriz = value;

                // Convert.ToInt32 throws FormatException if the assigned route's ID string is not
                // numeric.
                if (value != null)
                    myGrrot_rotaf_id = Convert.ToInt32(myRota_Matriz.ID);
                else
                    myGrrot_rotaf_id = Int32.MinValue;
            }
        }

        /// <summary>
        /// Edited in memory; changes reach the database only through Gravar_Condicoes.
        /// </summary>
        public List<clsGerador_Produto_Rota_Regra_Condicao> Condicoes { get; set; } = new List<clsGerador_Produto_Rota_Regra_Condicao>();

        #endregion

        #endregion

        #region Construtores

        public clsGerador_Produto_Rota_Regra(clsSessao objSessao) : base(objSessao)
        { }

        public clsGerador_Produto_Rota_Regra(clsSessao objSessao, String sString_Conexao) :
            base(objSessao, sString_Conexao)
        { }

        public clsGerador_Produto_Rota_Regra(clsSessao objSessao, ConexaoSqlClient objConexao) :
            base(objSessao, objConexao)
        { }

        #endregion

        #region Procedimentos

        #region Salva / Carrega / Exclui / Alterar Inativacao

        public void Salvar()
        {
            // Both keys are required for insert and update alike; a missing one is reported as an
            // unfilled field through Erros.Traduzir_Erro.
            if (myGrrot_gerad_id == Int32.MinValue)
                throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("Gerador"));

            if (myGrrot_rotaf_id == Int32.MinValue)
                throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("Rota"));

            Stored_Procedure objSP;

            // The generator ID is sent only on insert; the update call carries no generator ID.
            if (ID == Int32.MinValue)
            {
                objSP = new Stored_Procedure("sp_clsGerador_Produto_Rota_Regra_Inserir");
                objSP.Adicionar_Parametro_Retorno("@chave", SqlDbType.Int);

                objSP.Adicionar_Parametro("@grrot_gerad_id", SqlDbType.Int, myGrrot_gerad_id);
            }
            else
            {
                objSP = new Stored_Procedure("sp_clsGerador_Produto_Rota_Regra_Salvar_Atualizar");

                objSP.Adicionar_Parametro("@grrot_id", SqlDbType.Int, ID);
            }

            objSP.Adicionar_Parametro("@grrot_rotaf_id", SqlDbType.Int, myGrrot_rotaf_id);
            objSP.Adicionar_Parametro("@grrot_observacoes", SqlDbType.VarChar, Observacoes);

            // Stores the current session as the author of the change.
            objSP.Adicionar_Parametro("@grrot_alteracao_sessa_id", SqlDbType.Int, mySessao.ID);

            try
            {
                myConexao.Executar_Stored_Procedure(objSP);
            }
            catch (Exception exErro)
            {
                throw Erros.Traduzir_Erro(exErro);
            }

            // ID is still MinValue here only on the insert path, so the new key is read from the
            // @chave return parameter.
            if (ID == Int32.MinValue)
            {
                ID = Convert.ToInt32(objSP.Retorno_Valor);
                myCarregado = true;
            }
        }

        public void Gravar_Condicoes()
        {
            // Needs the key produced by Salvar, so call Salvar first on a new rule.
            if (ID == Int32.MinValue)
                throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("ID"));

            try
            {
                Stored_Procedure objSP;

                // All stored conditions are deleted before the current list is inserted, so the
                // stored set ends up matching Condicoes exactly, removals included. An empty list
                // leaves the rule with no conditions.
                objSP = new Stored_Procedure("sp_clsGerador_Produto_Rota_Regra_Condicoes_Excluir");
                objSP.Adicionar_Parametro("@grrot_id", SqlDbType.Int, ID);

                myConexao.Executar_Stored_Procedure(objSP);

                foreach (var oCondicao in Condicoes)
                {
                    objSP = new Stored_Procedure("sp_clsGerador_Produto_Rota_Regra_Condicao_Inserir");
                    objSP.Adicionar_Parametro_Retorno("@chave", SqlDbType.Int);

                    objSP.Adicionar_Parametro("@grrtc_grrot_id", SqlDbType.Int, ID);
                    objSP.Adicionar_Parametro("@grrtc_gratr_id", SqlDbType.Int, oCondicao.Atributo_ID);

                    // MinValue sentinels become NULL, so a condition can store a value ID, a
                    // minimum, a maximum or any mix of them.
                    if (oCondicao.Valor_ID == Int32.MinValue)
                        objSP.Adicionar_Parametro("@grrtc_gratv_id", SqlDbType.Int, DBNull.Value);
                    else
                        objSP.Adicionar_Parametro("@grrtc_gratv_id", SqlDbType.Int, oCondicao.Valor_ID);

                    if (oCondicao.Valor_Minimo == Decimal.MinValue)
                        objSP.Adicionar_Parametro("@grrtc_valor_minimo", SqlDbType.Decimal, DBNull.Value);
                    else
                        objSP.Adicionar_Parametro("@grrtc_valor_minimo", SqlDbType.Decimal, oCondicao.Valor_Minimo);

                    if (oCondicao.Valor_Maximo == Decimal.MinValue)
                        objSP.Adicionar_Parametro("@grrtc_valor_maximo", SqlDbType.Decimal, DBNull.Value);
                    else
                        objSP.Adicionar_Parametro("@grrtc_valor_maximo", SqlDbType.Decimal, oCondicao.Valor_Maximo);

                    myConexao.Executar_Stored_Procedure(objSP);

                    // Each condition receives its new key, replacing any ID it had from an earlier
                    // load.
                    oCondicao.ID = Convert.ToInt32(objSP.Retorno_Valor);
                }

                // Runs after every insert so the procedure sees the complete condition set; an
                // error it raises is translated like any other.
                objSP = new Stored_Procedure("sp_clsGerador_Produto_Rota_Regra_Validar");
                objSP.Adicionar_Parametro("@grrot_id", SqlDbType.Int, ID);

                myConexao.Executar_Stored_Procedure(objSP);
            }
            catch (Exception exErro)
            {
                throw Erros.Traduzir_Erro(exErro);
            }
        }

        public Boolean Carregar()
        {
            if (ID == Int32.MinValue)
                throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("ID"));

            Stored_Procedure objSP = new Stored_Procedure("sp_clsGerador_Produto_Rota_Regra_Carregar_ID");
            objSP.Adicionar_Parametro("@grrot_id", SqlDbType.Int, ID);

            try
            {
                myConexao.Carregar_Stored_Procedure(objSP, ConexaoSqlClient.eTipo_Retorno_SP.DataSet);
            }
            catch (Exception exErro)
            {
                throw Erros.Traduzir_Erro(exErro);
            }

            // When no row matches, the fields keep their current values and the method returns
            // false.
            if (objSP.Retorno_DataSet.Tables[0].Rows.Count > 0)
                _Carregar_Campos(objSP.Retorno_DataSet);

            var bRetorno = objSP.Retorno_DataSet.Tables[0].Rows.Count > 0;

            // Disposed only after its data has been copied into the object's fields.
            objSP.Retorno_DataSet.Dispose();

            return bRetorno;
        }

        private void _Carregar_Campos(System.Data.DataSet dsQry)
        {
            myCarregado = true;

            var oLinha = dsQry.Tables[0].Rows[0];

            ID = Convert.ToInt32(oLinha["grrot_id"]);
            myGrrot_gerad_id = Convert.ToInt32(oLinha["grrot_gerad_id"]);
            // The cached related objects are dropped so the lazy getters reload them for the new
            // IDs.
            myGerador_Produto = null;
            myGrrot_rotaf_id = Convert.ToInt32(oLinha["grrot_rotaf_id"]);
            myRota_Matriz = null;
            Observacoes = oLinha["grrot_observacoes"].ToString();

            if (!oLinha["grrot_data_inativacao"].Equals(System.DBNull.Value))
                Data_Inativacao = Convert.ToDateTime(oLinha["grrot_data_inativacao"]);
            else
                Data_Inativacao = DateTime.MinValue;

            Data_Criacao = Convert.ToDateTime(oLinha["grrot_criacao_data"]);
            Data_Alteracao = Convert.ToDateTime(oLinha["grrot_alteracao_data"]);

            // Replaced rather than appended to, so loading twice does not duplicate conditions.
            Condicoes = new List<clsGerador_Produto_Rota_Regra_Condicao>();

            // The second result table holds the conditions; if it is absent the list stays empty.
            if (dsQry.Tables.Count > 1)
            {
                foreach (DataRow oDataRow in dsQry.Tables[1].Rows)
                {
                    var oCondicao = new clsGerador_Produto_Rota_Regra_Condicao();

                    oCondicao.ID = Convert.ToInt32(oDataRow["grrtc_id"]);
                    oCondicao.Atributo_ID = Convert.ToInt32(oDataRow["grrtc_gratr_id"]);
                    // Tipo_Valor is read from a gratr_ column in the same row; Gravar_Condicoes
                    // never writes it.
                    oCondicao.Tipo_Valor = (clsGerador_Produto_Atributo.eTipoValor)Convert.ToInt32(oDataRow["gratr_tipo_valor"]);

                    // A NULL column leaves that field at its MinValue default, which mirrors how
                    // Gravar_Condicoes writes unset fields.
                    if (!oDataRow["grrtc_gratv_id"].Equals(System.DBNull.Value))
                        oCondicao.Valor_ID = Convert.ToInt32(oDataRow["grrtc_gratv_id"]);

                    if (!oDataRow["grrtc_valor_minimo"].Equals(System.DBNull.Value))
                        oCondicao.Valor_Minimo = Convert.ToDecimal(oDataRow["grrtc_valor_minimo"]);

                    if (!oDataRow["grrtc_valor_maximo"].Equals(System.DBNull.Value))
                        oCondicao.Valor_Maximo = Convert.ToDecimal(oDataRow["grrtc_valor_maximo"]);

                    Condicoes.Add(oCondicao);
                }
            }
        }

        public void Excluir()
        {
            if (ID == Int32.MinValue)
                throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("ID"));

            Stored_Procedure objSP = new Stored_Procedure("sp_clsGerador_Produto_Rota_Regra_Excluir");
            objSP.Adicionar_Parametro("@grrot_id", SqlDbType.Int, ID);

            try
            {
                myConexao.Executar_Stored_Procedure(objSP);

                // Cleared only after the procedure succeeds; ID keeps its value.
                myCarregado = false;
            }
            catch (Exception exErro)
            {
                throw Erros.Traduzir_Erro(exErro);
            }
        }

        public void Alterar_Inativacao(Boolean bInativar)
        {
            if (ID == Int32.MinValue)
                throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("ID"));

            Stored_Procedure objSP = new Stored_Procedure("sp_clsGerador_Produto_Rota_Regra_Alterar_Inativacao");

            objSP.Adicionar_Parametro("@grrot_id", SqlDbType.Int, ID);
            objSP.Adicionar_Parametro("@inativar", SqlDbType.Bit, bInativar);

            objSP.Adicionar_Parametro("@grrot_alteracao_sessa_id", SqlDbType.Int, mySessao.ID);

            try
            {
                myConexao.Executar_Stored_Procedure(objSP);

                // The local date comes from the client clock, not from a value read back from the
                // database.
                if (bInativar)
                    Data_Inativacao = DateTime.Now;
                else
                    Data_Inativacao = DateTime.MinValue;
            }
            catch (Exception exErro)
            {
                throw Erros.Traduzir_Erro(exErro);
            }
        }

        #endregion

        #region Auxiliares

        /// <summary>
        /// Returns true when at least one Gerador_Produto_Registro row references the given rule
        /// ID.
        /// </summary>
        public static Boolean Existe_Registro_Gerado(ConexaoSqlClient objConexao, Int32 grrot_id)
        {
            var sSQL = String.Format("SELECT COUNT(0) FROM Gerador_Produto_Registro WHERE gpreg_rota_grrot_id = {0}", grrot_id);

            return Convert.ToInt32(objConexao.Pegar_Campo(sSQL)) > 0;
        }

        /// <summary>
        /// Returns true when any stored condition uses the given attribute value ID.
        /// </summary>
        public static Boolean Existe_Regra_Por_Valor(ConexaoSqlClient objConexao, Int32 gratv_id)
        {
            var sSQL = String.Format("SELECT COUNT(0) FROM Gerador_Produto_Rota_Regra_Condicao WHERE grrtc_gratv_id = {0}", gratv_id);

            return Convert.ToInt32(objConexao.Pegar_Campo(sSQL)) > 0;
        }

        #endregion

        #endregion
    }
}
