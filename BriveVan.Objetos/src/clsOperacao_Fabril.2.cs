/*
 * Persists an operation record through stored procedures. Salvar inserts when ID is int.MinValue
 * and updates otherwise. Carregar looks the record up by ID or by Pkey, copies the first result
 * table into the properties and the second into Dicionario. The parent operation is held as an ID
 * and loaded lazily by Operacao_Pai. The Conceder_Acesso and Excluir_Acesso overloads add or
 * remove user and group access for the current ID. int.MinValue in ID and in the parent ID means
 * not set.
 */
using System;
using System.Data;
using System.Collections.Generic;

using CALTARIX;
using CALTARIX.Exceptions;

namespace BriveVan.Objetos
{
    public class clsOperacao_Fabril : ClasseBase
    {
        #region Propriedades
        /// <summary>
        /// int.MinValue means the record has been neither saved nor loaded; Salvar and Carregar
        /// both branch on this value.
        /// </summary>
        public int ID { get; set; } = int.MinValue;
        /// <summary>
        /// Salvar creates this GUID string on insert, and Carregar uses it only when ID is unset;
        /// it must parse as a Guid, or Guid.Parse throws.
        /// </summary>
        public string Pkey { get; set; } = string.Empty;
        public string Nome { get; set; } = string.Empty;

        public string Servico_Prod_Fkey
        {
            get => myServico_Prod_Fkey;
            set => myServico_Prod_Fkey = value;
        }

        public string Classificacao { get; set; } = string.Empty;
        public string Observacoes { get; set; } = string.Empty;
        public bool Coletor_Uso_Interrupcao_Apontamento { get; set; } = false;
        public bool Coletor_Uso_Bloqueio_Subsequente { get; set; } = false;
        public bool Atividade_nao_Produtiva { get; set; } = false;
        public bool Coletor_RQD_Disponibilizar_Como_Operacao_Retrabalho { get; set; } = false;
        public bool Coletor_OP_Retrabalho_Ignorar_Copia_Operacao { get; set; } = false;
        public int Extin_gera_produto
        {
            get => myExtin_Gera_Produto;
            set => myExtin_Gera_Produto = value;
        }
        public int Operacao_livre
        {
            get => myOperacao_Livre;
            set => myOperacao_Livre = value;
        }
        public bool Atividade_Apontamento_Livre { get; set; } = false;
        public int Info_lotes
        {
            get => myInfo_Lotes;
            set => myInfo_Lotes = value;
        }
        public bool Coletor_Abrir_OS_Interna { get; set; } = false;
        public int Tempo_Minimo_Operacao_Anterior { get; set; } = 0;
        public int Contador
        {
            get => myContador;
            set => myContador = value;
        }
        public int Operador_ID
        {
            get => myOperador_ID;
            set => myOperador_ID = value;
        }
        public string Coletor_URL_Consulta_Externa { get; set; } = string.Empty;
        public bool Inativo { get; set; } = false;

        /// <summary>
        /// int.MinValue means no parent. The field changes only through the Operacao_Pai setter or
        /// when a row is loaded, because Operacao_Pai_ID has no setter.
        /// </summary>
        private int myOper_parent_id = int.MinValue;
        public int Operacao_Pai_ID
        {
            get { return myOper_parent_id; }
        }

        private clsOperacao_Fabril myOperacao_Pai = null;
        public clsOperacao_Fabril Operacao_Pai
        {
            // The parent is loaded only on a read where a parent ID is known and nothing is
            // cached. With an open connection the parent shares it. Otherwise the parent gets its
            // own connection from the connection string, and that connection is closed after
            // Carregar. The result of Carregar is ignored, so if no row matches, the returned
            // object holds the parent ID and default values in every other field.
            get
            {
                // Carregar operação pai, se necessário
                if (myOperacao_Pai is null && myOper_parent_id != int.MinValue)
                {
                    if (myConexao.Estado_Conexao == ConnectionState.Open)
                    {
                        myOperacao_Pai = new clsOperacao_Fabril(mySessao, myConexao);
                        myOperacao_Pai.ID = myOper_parent_id;
                        myOperacao_Pai.Carregar();
                    }
                    else
                    {
                        myOperacao_Pai = new clsOperacao_Fabril(mySessao, myConexao.String_Conexao);
                        myOperacao_Pai.ID = myOper_parent_id;
                        myOperacao_Pai.Carregar();
                        myOperacao_Pai.Conexao.Fechar();
                    };
                };
                return myOperacao_Pai;
            }
            // Assigning an object copies its ID into the parent link, and null clears both.
            // Assigning an unsaved object records int.MinValue, which reads as having no parent.
            set
            {
                myOperacao_Pai = value;
                if (value != null) myOper_parent_id = myOperacao_Pai.ID; else myOper_parent_id = int.MinValue;
            }
        }

        /// <summary>
        /// Null until _Carregar_Campos runs; each load replaces the list instead of adding to it.
        /// </summary>
        public List<clsDicionario> Dicionario { get; private set; }
        #endregion

        #region Campos Privados
        private string myServico_Prod_Fkey = string.Empty;
        private int myExtin_Gera_Produto = 0;
        private int myOperacao_Livre = 0;
        private int myInfo_Lotes = 0;
        private int myContador = 0;
        private int myOperador_ID = 0;
        #endregion

        #region Construtores

        /// <summary>
        /// The three constructors differ only in what they hand to ClasseBase: the session alone,
        /// the session with a connection string, or the session with an existing connection.
        /// </summary>
        public clsOperacao_Fabril(clsSessao objSessao) : base(objSessao)
        {

        }

        public clsOperacao_Fabril(clsSessao objSessao, String sString_Conexao) : base(objSessao, sString_Conexao)
        {

        }

        public clsOperacao_Fabril(clsSessao objSessao, ConexaoSqlClient objConexao) : base(objSessao, objConexao)
        {

        }

        #endregion

        #region Funções/Rotinas Públicas

        public void Salvar()
        {
            Stored_Procedure conSQL;
            if (ID == int.MinValue)
            {
                conSQL = new Stored_Procedure("sp_clsOperacao_Fabril_Salvar_Inserir");
                conSQL.Adicionar_Parametro_Retorno("@chave", SqlDbType.Int);
                // Pkey is replaced before execution, so if the procedure fails, Pkey has changed
                // while ID stays int.MinValue, and a retry generates yet another GUID.
                Pkey = System.Guid.NewGuid().ToString();
                conSQL.Adicionar_Parametro("@oper_pkey", SqlDbType.UniqueIdentifier, Guid.Parse(Pkey));
                conSQL.Adicionar_Parametro("@oper_classification", SqlDbType.VarChar, Classificacao);
                // A missing parent is sent as DBNull.Value, which stores NULL; _Carregar_Campos
                // maps NULL back to int.MinValue.
                if (Operacao_Pai_ID != int.MinValue) conSQL.Adicionar_Parametro("@oper_parent_id", SqlDbType.Int, Operacao_Pai_ID);
                else conSQL.Adicionar_Parametro("@oper_parent_id", SqlDbType.Int, DBNull.Value);
            }
            else
            {
                conSQL = new Stored_Procedure("sp_clsOperacao_Fabril_Salvar_Atualizar");
                conSQL.Adicionar_Parametro("@oper_id", SqlDbType.Int, ID);
                conSQL.Adicionar_Parametro("@oper_inativo", SqlDbType.Bit, Inativo);
            }

            conSQL.Adicionar_Parametro("@oper_desc", SqlDbType.VarChar, Nome);
            conSQL.Adicionar_Parametro("@oper_memo", SqlDbType.VarChar, Observacoes);
            conSQL.Adicionar_Parametro("@oper_coletor", SqlDbType.Bit, Coletor_Uso_Interrupcao_Apontamento);
            conSQL.Adicionar_Parametro("@oper_bloqueio", SqlDbType.Bit, Coletor_Uso_Bloqueio_Subsequente);
            conSQL.Adicionar_Parametro("@oper_operacao_nao_produtiva", SqlDbType.Bit, Atividade_nao_Produtiva);
            conSQL.Adicionar_Parametro("@oper_op_retrabalho", SqlDbType.Bit, Coletor_RQD_Disponibilizar_Como_Operacao_Retrabalho);
            conSQL.Adicionar_Parametro("@oper_ignorar_copia", SqlDbType.Bit, Coletor_OP_Retrabalho_Ignorar_Copia_Operacao);
            conSQL.Adicionar_Parametro("@oper_apontamento_livre", SqlDbType.Bit, Atividade_Apontamento_Livre);
            conSQL.Adicionar_Parametro("@oper_abrir_os_interna", SqlDbType.Bit, Coletor_Abrir_OS_Interna);
            conSQL.Adicionar_Parametro("@oper_tempo_minimo_anterior", SqlDbType.Int, Tempo_Minimo_Operacao_Anterior);
            conSQL.Adicionar_Parametro("@oper_consulta_externa_url", SqlDbType.VarChar, Coletor_URL_Consulta_Externa);

            try
            {
                myConexao.Executar_Stored_Procedure(conSQL);
            }
            catch (Exception e)
            {
                // Callers receive the error that Erros.Traduzir_Erro returns. The code after this
                // is skipped, so ID is not assigned.
                throw Erros.Traduzir_Erro(e);
            };

            // ID can still be int.MinValue here only on the insert path, because the update branch
            // ran with an ID already set.
            if (ID == int.MinValue)
            {
                ID = Convert.ToInt32(conSQL.Retorno_Valor);
                myCarregado = true;
            };
        }

        /// <summary>
        /// Returns true when the first result table has at least one row. ID wins over Pkey when
        /// both are set, and with neither set the method throws before any database call. When no
        /// row matches, the properties keep their previous values and the method returns false.
        /// </summary>
        public bool Carregar()
        {
            if (ID == int.MinValue && string.IsNullOrWhiteSpace(Pkey))
            {
                throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("ID ou PKEY"));
            };

            Stored_Procedure conSQL = null;
            if (ID != int.MinValue)
            {
                conSQL = new Stored_Procedure("sp_clsOperacao_Fabril_Carregar_ID");
                conSQL.Adicionar_Parametro("@oper_id", SqlDbType.Int, ID);
            }
            else if (!string.IsNullOrWhiteSpace(Pkey))
            {
                conSQL = new Stored_Procedure("sp_clsOperacao_Fabril_Carregar_Pkey");
                // Guid.Parse runs before the try block, so a non-GUID Pkey raises FormatException
                // without going through Erros.Traduzir_Erro.
                conSQL.Adicionar_Parametro("@oper_pkey", SqlDbType.UniqueIdentifier, Guid.Parse(Pkey));
            };

            try
            {
                myConexao.Carregar_Stored_Procedure(conSQL, ConexaoSqlClient.eTipo_Retorno_SP.DataSet);
            }
            catch (Exception e)
            {
                throw Erros.Traduzir_Erro(e);
            };

            // Only the first row is copied, even if the procedure returns more than one.
            if (conSQL.Retorno_DataSet.Tables[0].Rows.Count > 0)
            {
                _Carregar_Campos(conSQL.Retorno_DataSet);
            };

            bool bAchou;
            bAchou = conSQL.Retorno_DataSet.Tables[0].Rows.Count > 0;
            // The DataSet is disposed once its row count has been read, so no reference to it
            // survives the call.
            conSQL.Retorno_DataSet.Dispose();
            conSQL = null;

            return bAchou;
        }

        /// <summary>
        /// Expects table 0 to hold the operation row and table 1 the custom-field rows; a missing
        /// table or column throws. Convert.ToBoolean and Convert.ToInt32 throw on DBNull, so the
        /// flag and minimum-time columns must not be NULL.
        /// </summary>
        private void _Carregar_Campos(DataSet dsQry)
        {
            DataRow linha = dsQry.Tables[0].Rows[0];

            // myCarregado is set before any conversion, so it is already true if a later column
            // fails to convert.
            myCarregado = true;
            ID = Convert.ToInt32(linha["oper_id"]);
            Pkey = linha["oper_pkey"].ToString();
            Inativo = Convert.ToBoolean(linha["oper_inativo"]);
            Nome = linha["oper_desc"].ToString();
            Classificacao = linha["oper_classification"].ToString();
            // Loading reads the parent link from the row and clears any cached parent object, so
            // Operacao_Pai reloads the parent on its next read.
            myOper_parent_id = linha["oper_parent_id"] == DBNull.Value ? int.MinValue : Convert.ToInt32(linha["oper_parent_id"]);
            myOperacao_Pai = null;
            Observacoes = linha["oper_memo"].ToString();
            Coletor_Uso_Interrupcao_Apontamento = Convert.ToBoolean(linha["oper_coletor"]);
            Coletor_Uso_Bloqueio_Subsequente = Convert.ToBoolean(linha["oper_bloqueio"]);
            Atividade_nao_Produtiva = Convert.ToBoolean(linha["oper_operacao_nao_produtiva"]);
            Coletor_RQD_Disponibilizar_Como_Operacao_Retrabalho = Convert.ToBoolean(linha["oper_op_retrabalho"]);
            Coletor_OP_Retrabalho_Ignorar_Copia_Operacao = Convert.ToBoolean(linha["oper_ignorar_copia"]);
            Atividade_Apontamento_Livre = Convert.ToBoolean(linha["oper_apontamento_livre"]);
            Coletor_Abrir_OS_Interna = Convert.ToBoolean(linha["oper_abrir_os_interna"]);
            Tempo_Minimo_Operacao_Anterior = Convert.ToInt32(linha["oper_tempo_minimo_anterior"]);
            Coletor_URL_Consulta_Externa = linha["oper_consulta_externa_url"].ToString();

            // Campos customizados
            Dicionario = new List<clsDicionario>();
            // Each row becomes one clsDicionario, with the cttr_pkey, cttr_name, Tipo and Disparo
            // columns copied as strings.
            foreach (DataRow linhaDicionario in dsQry.Tables[1].Rows)
            {
                clsDicionario objDicionario = new clsDicionario();
                objDicionario.cttr_pkey = linhaDicionario["cttr_pkey"].ToString();
                objDicionario.Campo = linhaDicionario["cttr_name"].ToString();
                objDicionario.Tipo = linhaDicionario["Tipo"].ToString();
                objDicionario.Disparo = linhaDicionario["Disparo"].ToString();
                Dicionario.Add(objDicionario);
            }
        }

        /// <summary>
        /// A static method, so it needs only a connection. Exceptions reach the caller without
        /// Erros.Traduzir_Erro, and the returned DataSet is not disposed here, so disposing it is
        /// left to the caller.
        /// </summary>
        public static System.Data.DataSet Pegar_Estrutura_Grupos(ConexaoSqlClient objConexao, String sRootName = "Atividades e Operações Fabris")
        {
            CALTARIX.Stored_Procedure conSQL = new CALTARIX.Stored_Procedure("sp_clsOperacao_Fabril_Pegar_Estrutura");
            conSQL.Adicionar_Parametro("@RootName", System.Data.SqlDbType.VarChar, sRootName);
            objConexao.Carregar_Stored_Procedure(conSQL);
            return conSQL.Retorno_DataSet;
        }

        public void Conceder_Acesso(clsUsuario objUsuario)
        {
            Stored_Procedure conSQL = new Stored_Procedure("sp_clsOperacao_Fabril_Conceder_Acesso_Usuario");
            conSQL.Adicionar_Parametro("@passphrase", SqlDbType.VarChar, ID.ToString());
            conSQL.Adicionar_Parametro("@cuse_pkey", SqlDbType.Char, objUsuario.ID);
            conSQL.Adicionar_Parametro("@oper_id", SqlDbType.Int, ID);
            myConexao.Executar_Stored_Procedure(conSQL);
        }
        /// <summary>
        /// The group overloads parse the group ID with Guid.Parse, which throws before the
        /// procedure runs if the text is not a GUID.
        /// </summary>
        public void Conceder_Acesso(clsGrupo objGrupo)
        {
            Stored_Procedure conSQL = new Stored_Procedure("sp_clsOperacao_Fabril_Conceder_Acesso_Grupo");
            conSQL.Adicionar_Parametro("@passphrase", SqlDbType.VarChar, ID.ToString());
            conSQL.Adicionar_Parametro("@cgrp_pkey", SqlDbType.UniqueIdentifier, Guid.Parse(objGrupo.ID));
            conSQL.Adicionar_Parametro("@oper_id", SqlDbType.Int, ID);
            myConexao.Executar_Stored_Procedure(conSQL);
        }
        /// <summary>
        /// Mirrors the user overload of Conceder_Acesso, with the same parameters, but calls the
        /// removal procedure.
        /// </summary>
        public void Excluir_Acesso(clsUsuario objUsuario)
        {
            Stored_Procedure conSQL = new Stored_Procedure("sp_clsOperacao_Fabril_Excluir_Acesso_Usuario");
            conSQL.Adicionar_Parametro("@passphrase", SqlDbType.VarChar, ID.ToString());
            conSQL.Adicionar_Parametro("@cuse_pkey", SqlDbType.Char, objUsuario.ID);
            conSQL.Adicionar_Parametro("@oper_id", SqlDbType.Int, ID);
            myConexao.Executar_Stored_Procedure(conSQL);
        }
        public void Excluir_Acesso(clsGrupo objGrupo)
        {
            Stored_Procedure conSQL = new Stored_Procedure("sp_clsOperacao_Fabril_Excluir_Acesso_Grupo");
            conSQL.Adicionar_Parametro("@passphrase", SqlDbType.VarChar, ID.ToString());
            conSQL.Adicionar_Parametro("@cgrp_pkey", SqlDbType.UniqueIdentifier, Guid.Parse(objGrupo.ID));
            conSQL.Adicionar_Parametro("@oper_id", SqlDbType.Int, ID);
            myConexao.Executar_Stored_Procedure(conSQL);
        }

        #endregion

        /// <summary>
        /// One custom-field entry read from the second result table of Carregar; all four values
        /// are kept as strings that default to empty.
        /// </summary>
        public class clsDicionario
        {
            public string cttr_pkey { get; set; } = string.Empty;
            public string Campo { get; set; } = string.Empty;
            public string Tipo { get; set; } = string.Empty;
            public string Disparo { get; set; } = string.Empty;
        }
    }
}
