/*
 * Maps one parameter of a stored SQL query to database rows through stored procedures, keyed by
 * the owning query's id plus the formula text. Carregar, Excluir and Atualizar_Ordem check both
 * key parts before calling the database, while Salvar sends every field to an insert procedure and
 * _Carregar_Campos fills the fields from a returned row. Tipo drives three derived views: a T-SQL
 * type declaration, a .NET type, and a typed default value, which Resolver_Formula may first
 * replace with the result of a database function.
 */
using EVRANO;
using CALTARIX.Exceptions;
using CALTARIX.Std.Extensions;
using System;
using System.Collections.Generic;
using System.Data;

namespace BriveVan.Objetos
{
    public class clsConsulta_SQL_Parametro : ClasseBase
    {
        #region Campos
        /// <summary>
        /// Owning query's id as text, the first half of the key; every procedure call parses it
        /// with Guid.Parse, and Salvar has no empty check, so there an empty id throws before the
        /// database is reached.
        /// </summary>
        private string mySqlpr_sqlqr_id = string.Empty;

        /// <summary>
        /// Cache for the owning query, null until Consulta_SQL is first read.
        /// </summary>
        private clsConsulta_SQL myConsulta_SQL = null;
        private string myFormula = string.Empty;
        private string myNome = string.Empty;
        private string myDescricao = string.Empty;
        /// <summary>
        /// Desconhecido makes Formula_TSQL return an empty string and Pegar_Type return object.
        /// </summary>
        private eConsulta_SQL_Parametro_Tipo_Dados myTipo = eConsulta_SQL_Parametro_Tipo_Dados.Desconhecido;
        private int myTamanho = 0;
        private int myPrecisao = 0;
        private string myValor_Padrao = string.Empty;
        #endregion

        #region Propriedades
        /// <summary>
        /// Referência da Consulta SQL Parâmetro.
        /// </summary>
        public clsConsulta_SQL Consulta_SQL
        {
            get
            {
                // Loads only when nothing is cached and an id is known; with no id the getter
                // returns null.
                if (myConsulta_SQL == null && mySqlpr_sqlqr_id != string.Empty)
                {
                    // An open connection is shared with the loaded query; otherwise the query
                    // builds its own from the connection string and that connection is closed
                    // right after loading.
                    if (myConexao.Estado_Conexao == System.Data.ConnectionState.Open)
                    {
                        myConsulta_SQL = new clsConsulta_SQL(mySessao, myConexao);
                        myConsulta_SQL.ID = mySqlpr_sqlqr_id;
                        myConsulta_SQL.Carregar();
                    }
                    else
                    {
                        myConsulta_SQL = new clsConsulta_SQL(mySessao, myConexao.String_Conexao);
                        myConsulta_SQL.ID = mySqlpr_sqlqr_id;
                        myConsulta_SQL.Carregar();
                        myConsulta_SQL.Conexao.Fechar();
                    }
                }
                return myConsulta_SQL;
            }
            set
            {
                myConsulta_SQL = value;
                // Keeps the id in step with the object; assigning null clears the id, so later
                // reads return null instead of reloading.
                mySqlpr_sqlqr_id = myConsulta_SQL?.ID ?? string.Empty;
            }
        }

        /// <summary>
        /// T-SQL type text for declaring this parameter, from Tipo, Tamanho and Precisao: Decimal
        /// with Tamanho 10 and Precisao 2 gives NUMERIC(10,2), Texto with Tamanho 0 gives
        /// VARCHAR(MAX) and with 50 gives VARCHAR(50), and an unlisted type gives an empty string.
        /// </summary>
        public string Formula_TSQL
        {
            get
            {
                if (myTipo == eConsulta_SQL_Parametro_Tipo_Dados.Booleano)
                    return "BIT";
                else if (myTipo == eConsulta_SQL_Parametro_Tipo_Dados.Data)
                    return "DATE";
                else if (myTipo == eConsulta_SQL_Parametro_Tipo_Dados.Data_Hora)
                    return "DATETIME";
                else if (myTipo == eConsulta_SQL_Parametro_Tipo_Dados.Decimal)
                    return $"NUMERIC({myTamanho},{myPrecisao})";
                else if (myTipo == eConsulta_SQL_Parametro_Tipo_Dados.Inteiro)
                    return "INT";
                else if(myTipo == eConsulta_SQL_Parametro_Tipo_Dados.Texto)
                {
                    if (myTamanho == 0)
                        return "VARCHAR(MAX)";
                    else
                        return $"VARCHAR({myTamanho})";
                }
                else if(myTipo == eConsulta_SQL_Parametro_Tipo_Dados.CALTARIX_Filial)
                {
                    return "VARCHAR(3)";
                }
                return string.Empty;
            }
        }


        public string Formula
        {
            get => myFormula;
            set => myFormula = value;
        }

        public string Nome
        {
            get => myNome;
            set => myNome = value;
        }

        public string Descricao
        {
            get => myDescricao;
            set => myDescricao = value;
        }

        /// <summary>
        /// Campo do Valor Padrão do Parâmetro.
        /// </summary>
        public string Valor_Padrao
        {
            get => myValor_Padrao; set => myValor_Padrao = value;
        }

        public int Tamanho
        {
            get => myTamanho;
            set => myTamanho = value;
        }

        public int Precisao
        {
            get => myPrecisao;
            set => myPrecisao = value;
        }


        /// <summary>
        /// Default value converted to the type from Pegar_Type, after Resolver_Formula has resolved
        /// any #dbo. formula. Text types return the resolved string even when blank; other known
        /// types return null for blank text and otherwise convert it, e.g. Inteiro with "42" gives
        /// the int 42. Convert uses the current culture and throws on text it cannot parse.
        /// </summary>
        public object Valor_Padrao_Tipado
        {
            get
            {
                Type tType = Pegar_Type();
                var sValor = Resolver_Formula(myConexao, myValor_Padrao);

                if (tType == typeof(string))
                    return sValor;
                else if (string.IsNullOrWhiteSpace(sValor) && tType != typeof(object))
                    return null;
                else if (tType == typeof(DateTime))
                    return Convert.ToDateTime(sValor);
                else if (tType == typeof(int))
                    return Convert.ToInt32(sValor);
                else if (tType == typeof(double))
                    return Convert.ToDouble(sValor);
                else if (tType == typeof(bool))
                    return Convert.ToBoolean(sValor);

                // Reached only when Pegar_Type gives object, and returns the raw default, not the
                // resolved one.
                return myValor_Padrao;
            }
        }


        public eConsulta_SQL_Parametro_Tipo_Dados Tipo
        {
            get => myTipo; set => myTipo = value;
        }
        #endregion


        #region Construtores

        /// <summary>
        /// Construtor da Classe que utiliza a SessãoImplementação de uma Conexão já Criada em uma Sessão.
        /// </summary>
        /// <param name="objSessao">Criação da Classe a Partir de uma Sessão.</param>
        public clsConsulta_SQL_Parametro(clsSessao objSessao) : base(objSessao)
        { }

        /// <summary>
        /// Construtor da Classe que cria a Conexão a Partir de uma String de Conexão.
        /// </summary>
        /// <param name="objSessao">Sessão do objeto.</param>
        /// <param name="sString_Conexao">String de Conexão Para Criação do Objeto de Conexão</param>
        public clsConsulta_SQL_Parametro(clsSessao objSessao, string sString_Conexao) : base(objSessao, sString_Conexao)
        { }

        /// <summary>
        /// Construtor da Classe que Utiliza Conexão Já Criada.
        /// </summary>
        /// <param name="objSessao">Sessão do objeto.</param>
        /// <param name="objConexao">Objeto da Conexão Para Ser Utilizado Como Referência</param>
        public clsConsulta_SQL_Parametro(clsSessao objSessao, ConexaoSqlClient objConexao) : base(objSessao, objConexao)
        { }

        #endregion

        #region Procedimentos
        /// <summary>
        /// Always calls the save-insert procedure with every field. Guid.Parse runs before the try
        /// block, so a bad id throws untranslated. Tipo, Tamanho and Precisao go as TinyInt, which
        /// limits them to 0 to 255.
        /// </summary>
        public void Salvar()
        {
            Stored_Procedure spSalvar = new Stored_Procedure("sp_clsConsulta_SQL_Parametro_Salvar_Inserir");
            spSalvar.Adicionar_Parametro("@sqlpr_sqlqr_id", System.Data.SqlDbType.UniqueIdentifier, Guid.Parse(mySqlpr_sqlqr_id), false);
            spSalvar.Adicionar_Parametro("@sqlpr_formula", System.Data.SqlDbType.VarChar, myFormula, false);
            spSalvar.Adicionar_Parametro("@sqlpr_nome", System.Data.SqlDbType.VarChar, myNome, false);
            spSalvar.Adicionar_Parametro("@sqlpr_descricao", System.Data.SqlDbType.VarChar, myDescricao, false);
            spSalvar.Adicionar_Parametro("@sqlpr_tipo", System.Data.SqlDbType.TinyInt, myTipo, false);
            spSalvar.Adicionar_Parametro("@sqlpr_tamanho", System.Data.SqlDbType.TinyInt, myTamanho, false);
            spSalvar.Adicionar_Parametro("@sqlpr_precisao", System.Data.SqlDbType.TinyInt, myPrecisao, false);
            spSalvar.Adicionar_Parametro("@sqlpr_valor_padrao", System.Data.SqlDbType.VarChar, myValor_Padrao, false);

            try
            {
                myConexao.Executar_Stored_Procedure(spSalvar);
                // Set only after the procedure succeeds; a failure is rethrown through
                // Erros.Traduzir_Erro and leaves the flag unchanged.
                myCarregado = true;
            }
            catch (System.Exception eErro)
            {
                throw Erros.Traduzir_Erro(eErro);
            }

        }

        /// <summary>
        /// Both key parts are checked first, so an incomplete key fails with a CampoNaoPreenchido
        /// error naming the missing field before any database call.
        /// </summary>
        public void Excluir()
        {
            if (String.IsNullOrWhiteSpace(mySqlpr_sqlqr_id))
            {
                throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("Consulta_SQL"));
            }
            if (String.IsNullOrWhiteSpace(myFormula))
            {
                throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("Formula"));
            }

            Stored_Procedure spExcluir = new Stored_Procedure("sp_clsConsulta_SQL_Parametro_Excluir");
            spExcluir.Adicionar_Parametro("@sqlpr_sqlqr_id", System.Data.SqlDbType.UniqueIdentifier, Guid.Parse(mySqlpr_sqlqr_id), false);
            spExcluir.Adicionar_Parametro("@sqlpr_formula", System.Data.SqlDbType.VarChar, myFormula, false);

            try
            {
                myConexao.Executar_Stored_Procedure(spExcluir);
            }
            catch (System.Exception eErro)
            {
                throw Erros.Traduzir_Erro(eErro);
            }

        }

        /// <summary>
        /// Returns whether a row matched the query id and formula; with no match the fields keep
        /// their values. The DataSet is disposed either way.
        /// </summary>
        public bool Carregar()
        {
            if (String.IsNullOrWhiteSpace(mySqlpr_sqlqr_id))
            {
                throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("Consulta_SQL"));
            }
            if (String.IsNullOrWhiteSpace(myFormula))
            {
                throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("Formula"));
            }

            Stored_Procedure spCarregar = new Stored_Procedure("sp_clsConsulta_SQL_Parametro_Carregar_ID");
            spCarregar.Adicionar_Parametro("@sqlpr_sqlqr_id", System.Data.SqlDbType.UniqueIdentifier, Guid.Parse(mySqlpr_sqlqr_id), false);
            spCarregar.Adicionar_Parametro("@sqlpr_formula", System.Data.SqlDbType.VarChar, myFormula, false);

            try
            {
                myConexao.Carregar_Stored_Procedure(spCarregar, ConexaoSqlClient.eTipo_Retorno_SP.DataSet);
            }
            catch (System.Exception eErro)
            {
                throw Erros.Traduzir_Erro(eErro);
            }

            if (spCarregar.Retorno_DataSet.Tables[0].Rows.Count > 0)
            {
                _Carregar_Campos(spCarregar.Retorno_DataSet);
            }

            bool bRetorno = (spCarregar.Retorno_DataSet.Tables[0].Rows.Count > 0);
            spCarregar.Retorno_DataSet.Dispose();
            spCarregar = null;
            return bRetorno;
        }

        private void _Carregar_Campos(DataSet dsQry)
        {
            myCarregado = true;

            mySqlpr_sqlqr_id = dsQry.Tables[0].Rows[0]["sqlpr_sqlqr_id"].ToString();
            // Drops the cached query so the next Consulta_SQL read reloads it for the id just
            // read.
            myConsulta_SQL = null;
            myFormula = dsQry.Tables[0].Rows[0]["sqlpr_formula"].ToString();
            myNome = dsQry.Tables[0].Rows[0]["sqlpr_nome"].ToString();
            myDescricao = dsQry.Tables[0].Rows[0]["sqlpr_descricao"].ToString();
            // The stored number is cast straight to the enum; a value with no member stays as that
            // number and falls to the default branches of Formula_TSQL and Pegar_Type.
            myTipo = (eConsulta_SQL_Parametro_Tipo_Dados)Convert.ToInt16(dsQry.Tables[0].Rows[0]["sqlpr_tipo"]);
            myTamanho = Convert.ToInt16(dsQry.Tables[0].Rows[0]["sqlpr_tamanho"]);
            myPrecisao = Convert.ToInt16(dsQry.Tables[0].Rows[0]["sqlpr_precisao"]);
            myValor_Padrao = dsQry.Tables[0].Rows[0]["sqlpr_valor_padrao"].ToString();
        }
        #endregion

        #region Funções
        /// <summary>
        /// Keys are the enum numbers as text and values are labels. Texto appears twice, as 5.1 for
        /// VARCHAR and 5.2 for VARCHAR(MAX), so its keys are not plain numbers; Desconhecido is
        /// absent, and the CALTARIX_Filial entry holds a display label instead of a SQL type.
        /// </summary>
        public static Dictionary<string, string> Pegar_Lista_Tipos()
        {
            var oDictionary = new Dictionary<string, string>();
            oDictionary.Add($"{(int)eConsulta_SQL_Parametro_Tipo_Dados.Data}", "DATE");
            oDictionary.Add($"{(int)eConsulta_SQL_Parametro_Tipo_Dados.Data_Hora}", "DATETIME");
            oDictionary.Add($"{(int)eConsulta_SQL_Parametro_Tipo_Dados.Inteiro}", "INT");
            oDictionary.Add($"{(int)eConsulta_SQL_Parametro_Tipo_Dados.Decimal}", "NUMERIC");
            oDictionary.Add($"{(int)eConsulta_SQL_Parametro_Tipo_Dados.Texto}.1", "VARCHAR");
            oDictionary.Add($"{(int)eConsulta_SQL_Parametro_Tipo_Dados.Texto}.2", "VARCHAR(MAX)");
            oDictionary.Add($"{(int)eConsulta_SQL_Parametro_Tipo_Dados.Booleano}", "BIT");
            oDictionary.Add($"{(int)eConsulta_SQL_Parametro_Tipo_Dados.CALTARIX_Filial}", "CALTARIX - Filial");
            return oDictionary;
        }

        /// <summary>
        /// Decimal maps to double, both date types to DateTime, CALTARIX_Filial to string like
        /// Texto, and anything else to object.
        /// </summary>
        public Type Pegar_Type()
        {
            if (Tipo == eConsulta_SQL_Parametro_Tipo_Dados.Data)
                return typeof(DateTime);
            else if (Tipo == eConsulta_SQL_Parametro_Tipo_Dados.Data_Hora)
                return typeof(DateTime);
            else if (Tipo == eConsulta_SQL_Parametro_Tipo_Dados.Inteiro)
                return typeof(int);
            else if (Tipo == eConsulta_SQL_Parametro_Tipo_Dados.Decimal)
                return typeof(double);
            else if (Tipo == eConsulta_SQL_Parametro_Tipo_Dados.Texto)
                return typeof(string);
            else if (Tipo == eConsulta_SQL_Parametro_Tipo_Dados.Booleano)
                return typeof(bool);
            else if (Tipo == eConsulta_SQL_Parametro_Tipo_Dados.CALTARIX_Filial)
                return typeof(string);
            return typeof(Object);
        }

        /// <summary>
        /// Text not starting with # comes back unchanged. Otherwise the # is dropped and a
        /// remainder starting with dbo. is run as a SELECT whose first cell is returned, e.g.
        /// #dbo.fn_x() runs SELECT dbo.fn_x(). Any other # text, an empty result or an exception
        /// while querying returns the original text, # included.
        /// </summary>
        public static string Resolver_Formula(ConexaoSqlClient objConexao, string sFormula)
        {
            string sRetorno = sFormula;

            if (sFormula.CALTARIX_Pegar_Esquerda(1) != "#")
                return sRetorno;

            sFormula = sFormula.Substring(1);

            if (sFormula.CALTARIX_Pegar_Esquerda(4) == "dbo.")
            {
                try
                {
                    DataSet dsResultado = objConexao.Carregar_DataSet($"SELECT {sFormula}");
                    if (dsResultado.Tables.Count > 0 && dsResultado.Tables[0].Rows.Count > 0)
                        sRetorno = dsResultado.Tables[0].Rows[0][0].ToString();
                }
                catch (Exception)
                {
                }
            }
            return sRetorno;
        }
        #endregion

        #region Enums

        /// <summary>
        /// The numbers are stored as tinyint in sqlpr_tipo and used as keys in Pegar_Lista_Tipos,
        /// so existing values must not change.
        /// </summary>
        public enum eConsulta_SQL_Parametro_Tipo_Dados
        {
            Desconhecido = 0,
            Data = 1,
            Data_Hora = 2,
            Inteiro = 3,
            Decimal = 4,
            Texto = 5,
            Booleano = 6,
            CALTARIX_Filial = 100
        }


        #endregion


        /// <summary>
        /// Sets this parameter's position within its query, keyed and checked like Carregar; iOrdem
        /// goes as TinyInt, so only 0 to 255 fits, and success sets the loaded flag as Salvar does.
        /// </summary>
        public void Atualizar_Ordem(int iOrdem)
        {
            if (String.IsNullOrWhiteSpace(mySqlpr_sqlqr_id))
            {
                throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("Consulta_SQL"));
            }
            if (String.IsNullOrWhiteSpace(myFormula))
            {
                throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("Formula"));
            }

            Stored_Procedure spAtualizar = new Stored_Procedure("sp_clsConsulta_SQL_Parametro_Atualizar_Ordem");
            spAtualizar.Adicionar_Parametro("@sqlpr_sqlqr_id", System.Data.SqlDbType.UniqueIdentifier, Guid.Parse(mySqlpr_sqlqr_id), false);
            spAtualizar.Adicionar_Parametro("@sqlpr_formula", System.Data.SqlDbType.VarChar, myFormula, false);
            spAtualizar.Adicionar_Parametro("@sqlpr_ordem", System.Data.SqlDbType.TinyInt, iOrdem, false);

            try
            {
                myConexao.Executar_Stored_Procedure(spAtualizar);
                myCarregado = true;
            }
            catch (System.Exception eErro)
            {
                throw Erros.Traduzir_Erro(eErro);
            }
        }


    }
}
