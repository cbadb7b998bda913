/*
 * Holds how a movement type is set up for cost updates in stock processing, keyed by the movement
 * type's numeric ID. Carregar reads a single row that combines the movement type's own columns
 * with this configuration's columns. Existe records whether the configuration part was present,
 * and several flags are copied only for reading. Gravar saves the editable formulas and options
 * and takes back the configuration ID. Revisar records a review by a user. Int32.MinValue and
 * DateTime.MinValue act as the not-set markers throughout.
 */
using System;
using System.Data;
using CALTARIX;
using CALTARIX.Exceptions;
using CALTARIX.Extensions;

namespace BriveVan.Objetos
{
    /// <summary>
    /// Armazena as configura‡äes do tipo de movimento para integraçăo com o módulo de estoque.
    /// </summary>
    [CALTARIX_TabelaMetadado("Moviment_Type_Custo", "motcu_id", false)]
    public class clsTipo_Movimento_Custo : ClasseBaseV2<clsTipo_Movimento_Custo>
    {
        #region [ > Enums < ]

        /// <summary>
        /// Stored as a number, read with Convert.ToInt32 and written as a TinyInt, so the values 0,
        /// 1 and 2 must match the database.
        /// </summary>
        public enum eAtualizar_Custo
        {
            Nao = 0
            ,
            Automatico = 1
            ,
            Perguntar = 2
            ,
        }

        #endregion

        #region [ > Propriedades < ]

        /// <summary>
        /// Configuration key; it stays Int32.MinValue until Carregar finds a configuration or
        /// Gravar returns one.
        /// </summary>
        public int ID { get; private set; } = int.MinValue;
        
        /// <summary>
        /// Lookup key that must be set before Carregar, Gravar or Revisar; its default,
        /// Int32.MinValue, counts as not filled in.
        /// </summary>
        public int Tipo_Movimento_ID { get; set; } = int.MinValue;

        /// <summary>
        /// The properties with private setters are filled only by Carregar, from the movement
        /// type's columns, and are read-only for callers.
        /// </summary>
        public string Tipo_Movimento_Pkey { get; private set; } = string.Empty;

        public string Tipo_Movimento_Codigo { get; private set; } = string.Empty;

        public string Tipo_Movimento_Descricao { get; private set; } = string.Empty;

        public string Tipo_Movimento_Tipo { get; private set; } = string.Empty;

        public bool Gera_Nota { get; private set; }

        public bool Movimenta_Estoque { get; private set; }

        public bool Inativo { get; private set; }

        public string CFOP_Exterior { get; private set; } = string.Empty;

        public string Formula_Antiga { get; private set; } = string.Empty;

        /// <summary>
        /// Formula que determina quais NF-e e itens podem ser processados.
        /// </summary>
        public string Formula { get; set; } = string.Empty;

        /// <summary>
        /// Fórmula que indica os itens que foram importados que devem atualizar o preço do custo
        /// </summary>
        public string Formula_Importacao { get; set; } = string.Empty;

        /// <summary>
        /// Flags read from the movement type's own columns; nothing in this class writes them back.
        /// </summary>
        public bool Forcar_Custo_Medio_Antigo { get; private set; }

        public bool Forcar_Custo_Zero_Antigo { get; private set; }

        public bool Exibir_Tela_Antigo { get; private set; }

        public bool Atualizar_Automatico_Antigo { get; private set; }

        /// <summary>
        /// Indica se os parâmetros de integraçăo foram configurados.
        /// </summary>
        public bool Existe { get; private set; }

        /// <summary>
        /// Indica quantos itens foram importados nos últimos 12 meses considerando à fórmula de
        /// importação.
        /// </summary>
        public int Itens_Importacao_12_Meses { get; private set; }

        public string Modelo { get; set; } = string.Empty;

        /// <summary>
        /// Indica se ao processar a nota deve atualizar o valor do custo do produto, se deve
        /// perguntar ou năo atualizar.
        /// </summary>
        public eAtualizar_Custo Atualizar_Custo { get; set; }

        /// <summary>
        /// Indica se será sugerida a atualizaçăo do preço caso o valor do custo for maior que o último 
        /// custo cadastrado.
        /// </summary>
        public bool Sugerir_Preco { get; set; }

        /// <summary>
        /// Indica se ao processar a nota e os itens foram marcados irá atualizar o custo mesmo se
        /// houver divergęncia do custo atual do produto e o novo custo.
        /// </summary>
        public bool Custo_Marcado { get; set; }

        public string Revisao_Usuario_ID { get; private set; } = string.Empty;

        public string Revisao_Usuario { get; private set; } = string.Empty;

        public DateTime Revisao_Data { get; private set; } = DateTime.MinValue;

        /// <summary>
        /// Derived from the review date: a DBNull date loads as DateTime.MinValue, which makes this
        /// false.
        /// </summary>
        public bool Revisado
        {
            get
            {
                return (Revisao_Data != DateTime.MinValue);
            }
        }

        public string Alteracao_Usuario { get; private set; } = string.Empty;

        public DateTime Alteracao_Data { get; private set; } = DateTime.MinValue;

        #endregion

        #region [ > Construtores < ]

        public clsTipo_Movimento_Custo(clsSessao objSessao) : base(objSessao) { }

        public clsTipo_Movimento_Custo(clsSessao objSessao, string sString_Conexao) : base(objSessao, sString_Conexao) { }

        public clsTipo_Movimento_Custo(clsSessao objSessao, ConexaoSqlClient objConexao) : base(objSessao, objConexao) { }

        #endregion

        #region [ > Métodos                                                                                                  < ]

        #region [ > Interface padrăo (Salvar / Inserir / Alterar / Excluir)                                        < ]

        private void Salvar()
        {

        }
        #endregion
        #region [ > Métodos especificos                                                               < ]

        /// <summary>
        /// Carrega os configuraçőes da integraçăo.
        /// </summary>
        /// <returns>True caso os dados forem carregados.</returns>
        public bool Carregar()
        {
            // Rejects a missing movement type before any database call, using the Int32.MinValue
            // marker.
            if (Tipo_Movimento_ID == Int32.MinValue)
            {
                throw (Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("Tipo_Movimento_ID")));
            }

            #region [ > Executa a procedure < ]
            Stored_Procedure objStored = new Stored_Procedure("sp_clsTipo_Movimento_Custo_Carregar");

            objStored.Adicionar_Parametro("@moty_id", System.Data.SqlDbType.Int, Tipo_Movimento_ID);

            try
            {
                myConexao.Carregar_Stored_Procedure(objStored);
            }
            catch (Exception erro)
            {
                throw (Erros.Traduzir_Erro(erro));
            }

            // No row means the movement type itself was not found; the method returns false and
            // leaves every property unchanged.
            if (objStored.Retorno_DataSet.Tables[0].Rows.Count == 0) return false;
            #endregion

            #region [ > Carrega os campos no objeto < ]

            DataRow dr = objStored.Retorno_DataSet.Tables[0].Rows[0];

            // Key, type, CFOP and user ID are trimmed, which strips any padding from those
            // columns; code, description and formula text are kept as read.
            this.Tipo_Movimento_Pkey = dr["moty_pkey"].ToString().Trim();
            this.Tipo_Movimento_Codigo = dr["moty_code"].ToString();
            this.Tipo_Movimento_Descricao = dr["moty_desc"].ToString();
            this.Tipo_Movimento_Tipo = dr["moty_tipo"].ToString().Trim();
            this.Gera_Nota = Convert.ToBoolean(dr["moty_gera_nota"]);
            this.Movimenta_Estoque = Convert.ToBoolean(dr["moty_movi_esto"]);
            this.Inativo = Convert.ToBoolean(dr["moty_stat"]);
            this.CFOP_Exterior = dr["moty_cfop_ouco"].ToString().Trim();
            this.Formula_Antiga = dr["moty_mov_custo_formula"].ToString();
            this.Forcar_Custo_Medio_Antigo = Convert.ToBoolean(dr["moty_forcar_custo_medio"]);
            this.Forcar_Custo_Zero_Antigo = Convert.ToBoolean(dr["moty_forcar_custo_zero"]);
            this.Exibir_Tela_Antigo = Convert.ToBoolean(dr["moty_show_updte_custo"]);
            this.Atualizar_Automatico_Antigo = Convert.ToBoolean(dr["moty_auto_upd_custo_cad_prod"]);

            // The row can carry the movement type's columns with motcu_id empty; Existe is false
            // in that case and ID goes back to Int32.MinValue.
            this.Existe = dr["motcu_id"] != DBNull.Value;

            this.ID = Existe ? Convert.ToInt32(dr["motcu_id"]) : Int32.MinValue;
            // Null text columns become empty strings, so callers never get null from these
            // properties.
            this.Formula = dr["motcu_formula"] == DBNull.Value ? String.Empty : dr["motcu_formula"].ToString();
            this.Formula_Importacao = dr["motcu_formula_importacao"] == DBNull.Value ? String.Empty : dr["motcu_formula_importacao"].ToString();
            this.Itens_Importacao_12_Meses = Convert.ToInt32(dr["Itens_Importacao_12_Meses"]);
            this.Modelo = dr["motcu_modelo"] == DBNull.Value ? String.Empty : dr["motcu_modelo"].ToString();
            // The stored number is cast to eAtualizar_Custo without a check; for example, 2
            // becomes Perguntar.
            this.Atualizar_Custo = (eAtualizar_Custo)Convert.ToInt32(dr["motcu_atualizar_custo"]);
            this.Sugerir_Preco = Convert.ToBoolean(dr["motcu_sugerir_preco"]);
            this.Custo_Marcado = Convert.ToBoolean(dr["motcu_custo_marcado"]);
            this.Revisao_Usuario_ID = dr["motcu_revisao_cuse_fkey"] == DBNull.Value ? String.Empty : dr["motcu_revisao_cuse_fkey"].ToString().Trim();
            this.Revisao_Usuario = dr["Revisao_Usuario"].ToString();
            // Null dates become DateTime.MinValue; Revisado and the default value of the
            // alteration date rely on that marker.
            this.Revisao_Data = dr["motcu_revisao_data"] == DBNull.Value ? DateTime.MinValue : Convert.ToDateTime(dr["motcu_revisao_data"]);
            this.Alteracao_Usuario = dr["Alteracao_Usuario"].ToString();
            this.Alteracao_Data = dr["motcu_alteracao_data"] == DBNull.Value ? DateTime.MinValue : Convert.ToDateTime(dr["motcu_alteracao_data"]);
            #endregion

            // myCarregado is set only when a row was found; the early return above leaves it as it
            // was.
            this.myCarregado = true;

            return true;
        }

        /// <summary>
        /// Grava as configuraçőes de fórmula de processamento.
        /// </summary>
        /// <param name="sUsuario_ID">ID do usuário que está alterando o cadastro.</param>
        public void Gravar(string sUsuario_ID, string sObservacoes)
        {
            if (Tipo_Movimento_ID == Int32.MinValue)
            {
                throw (Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("Tipo_Movimento_ID")));
            }

            if (sUsuario_ID.IsNullOrWhiteSpace())
            {
                throw (Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("sUsuario_ID")));
            }

            Stored_Procedure objStored = new Stored_Procedure("sp_clsTipo_Movimento_Custo_Salvar");

            objStored.Adicionar_Parametro("@moty_id", System.Data.SqlDbType.Int, Tipo_Movimento_ID);
            // Blank text is sent as DBNull and other text is trimmed; for example, "  x  " is sent
            // as "x", while the Formula property keeps its spaces.
            objStored.Adicionar_Parametro("@motcu_formula", System.Data.SqlDbType.VarChar, Formula.IsNullOrWhiteSpace() ? (object)DBNull.Value : Formula.Trim());
            objStored.Adicionar_Parametro("@motcu_modelo", System.Data.SqlDbType.VarChar, Modelo.IsNullOrWhiteSpace() ? (object)DBNull.Value : Modelo.Trim());
            // The enum goes to the database as its number; for example, Automatico is sent as 1.
            objStored.Adicionar_Parametro("@motcu_atualizar_custo", System.Data.SqlDbType.TinyInt, (Int32)Atualizar_Custo);
            objStored.Adicionar_Parametro("@motcu_sugerir_preco", System.Data.SqlDbType.Bit, Sugerir_Preco);
            objStored.Adicionar_Parametro("@motcu_custo_marcado", System.Data.SqlDbType.Bit, Custo_Marcado);
            objStored.Adicionar_Parametro("@cuse_fkey", System.Data.SqlDbType.Char, sUsuario_ID);
            objStored.Adicionar_Parametro("@observacoes", System.Data.SqlDbType.VarChar, sObservacoes.IsNullOrWhiteSpace() ? (object)DBNull.Value : sObservacoes.Trim());
            objStored.Adicionar_Parametro("@motcu_formula_importacao", System.Data.SqlDbType.VarChar, Formula_Importacao.IsNullOrWhiteSpace() ? (object)DBNull.Value : Formula_Importacao.Trim());

            // The procedure returns the configuration key through @motcu_id, which becomes ID
            // below.
            objStored.Adicionar_Parametro_Retorno("@motcu_id", System.Data.SqlDbType.Int);

            try
            {
                myConexao.Executar_Stored_Procedure(objStored);
            }
            catch (Exception erro)
            {
                throw (Erros.Traduzir_Erro(erro));
            }

            // After a save the object reports Existe as true, but the revision and alteration
            // fields keep their old values until Carregar runs again.
            this.ID = Convert.ToInt32(objStored.Retorno_Valor);
            this.Existe = true;
        }

        /// <summary>
        /// Grava as informaçőes de revisăo das configuraçőes de custo do tipo de movimento.
        /// </summary>
        /// <param name="sUsuario_ID">ID do usuário que está revisando o cadastro.</param>
        public void Revisar(string sUsuario_ID, string sObservacoes)
        {
            if (Tipo_Movimento_ID == Int32.MinValue)
            {
                throw (Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("Tipo_Movimento_ID")));
            }

            if (sUsuario_ID.IsNullOrWhiteSpace())
            {
                throw (Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("sUsuario_ID")));
            }

            Stored_Procedure objStored = new Stored_Procedure("sp_clsTipo_Movimento_Custo_Revisar");

            objStored.Adicionar_Parametro("@moty_id", System.Data.SqlDbType.Int, Tipo_Movimento_ID);
            objStored.Adicionar_Parametro("@cuse_fkey", System.Data.SqlDbType.Char, sUsuario_ID);
            // Blank observations are sent as DBNull and others are trimmed, the same rule that
            // Gravar uses.
            objStored.Adicionar_Parametro("@observacoes", System.Data.SqlDbType.VarChar, sObservacoes.IsNullOrWhiteSpace() ? (object)DBNull.Value : sObservacoes.Trim());

            try
            {
                myConexao.Executar_Stored_Procedure(objStored);
            }
            catch (Exception erro)
            {
                throw (Erros.Traduzir_Erro(erro));
            }
        }
        #endregion
        #endregion
    }
}
