/*
 * Describes a financial movement type: a set of yes/no traits plus four sign flags saying whether
 * an amount adds, subtracts or is left alone. Carregar fills one instance by ID through a stored
 * procedure. The static Carregar_Todos builds a SELECT from an FT filter object and returns the
 * raw DataSet ordered by code. Flags read from the database become eMovimento_Financeiro_Flag
 * values, whose numbers -1, 0 and 1 are the same values the query writes into its sign filters.
 */
using System;
using System.Data;
using System.Text;
using EVRANO;
using CALTARIX.Exceptions;

namespace BriveVan.Objetos
{
    public class clsTipo_Movimento_Financeiro : ClasseBase
    {
        #region Default Methods

        //chaves estrangeiras

        //propriedades
        private string myID = String.Empty;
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

        private string myNome = String.Empty;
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

        private string myCodigo = String.Empty;
        public string Codigo
        {
            get
            {
                return myCodigo;
            }
            set
            {
                myCodigo = value;
            }
        }

        private bool myMovimento_Emissao = false;
        /// <summary>
        /// The yes/no traits are read by Carregar from the mofi_* bit columns that Carregar_Todos
        /// also filters on.
        /// </summary>
        public bool Movimento_Emissao
        {
            get
            {
                return myMovimento_Emissao;
            }
            set
            {
                myMovimento_Emissao = value;
            }
        }

        private bool myMovimento_Renegociacao = false;
        public bool Movimento_Renegociacao
        {
            get
            {
                return myMovimento_Renegociacao;
            }
            set
            {
                myMovimento_Renegociacao = value;
            }
        }

        private bool myMovimento_Juros = false;
        public bool Movimento_Juros
        {
            get
            {
                return myMovimento_Juros;
            }
            set
            {
                myMovimento_Juros = value;
            }
        }

        private bool myMovimento_Quitacao = false;
        public bool Movimento_Quitacao
        {
            get
            {
                return myMovimento_Quitacao;
            }
            set
            {
                myMovimento_Quitacao = value;
            }
        }

        private bool myMovimento_Gera_Banco = false;
        public bool Movimento_Gera_Banco
        {
            get
            {
                return myMovimento_Gera_Banco;
            }
            set
            {
                myMovimento_Gera_Banco = value;
            }
        }

        private bool myMovimento_Estorno = false;
        public bool Movimento_Estorno
        {
            get
            {
                return myMovimento_Estorno;
            }
            set
            {
                myMovimento_Estorno = value;
            }
        }

        /// <summary>
        /// Sign applied to the emission amount; it is Neutro (0) until loaded. Values come straight
        /// from an integer column, and only -1, 0 and 1 have names.
        /// </summary>
        private eMovimento_Financeiro_Flag myFlag_Valor_Emissao = eMovimento_Financeiro_Flag.Neutro;
        public eMovimento_Financeiro_Flag Flag_Valor_Emissao
        {
            get
            {
                return myFlag_Valor_Emissao;
            }
            set
            {
                myFlag_Valor_Emissao = value;
            }
        }

        private eMovimento_Financeiro_Flag myFlag_Valor_Liquido = eMovimento_Financeiro_Flag.Neutro;
        public eMovimento_Financeiro_Flag Flag_Valor_Liquido
        {
            get
            {
                return myFlag_Valor_Liquido;
            }
            set
            {
                myFlag_Valor_Liquido = value;
            }
        }

        private eMovimento_Financeiro_Flag myFlag_Valor_Acrescimo = eMovimento_Financeiro_Flag.Neutro;
        public eMovimento_Financeiro_Flag Flag_Valor_Acrescimo
        {
            get
            {
                return myFlag_Valor_Acrescimo;
            }
            set
            {
                myFlag_Valor_Acrescimo = value;
            }
        }

        private eMovimento_Financeiro_Flag myFlag_Valor_Desconto = eMovimento_Financeiro_Flag.Neutro;
        public eMovimento_Financeiro_Flag Flag_Valor_Desconto
        {
            get
            {
                return myFlag_Valor_Desconto;
            }
            set
            {
                myFlag_Valor_Desconto = value;
            }
        }

        private string myObservacoes = String.Empty;
        public string Observacoes
        {
            get
            {
                return myObservacoes;
            }
            set
            {
                myObservacoes = value;
            }
        }

        #endregion

        #region Constructor
        public clsTipo_Movimento_Financeiro(clsSessao objSessao) : base(objSessao)
        {

        }

        public clsTipo_Movimento_Financeiro(clsSessao objSessao, string sString_Conexao) : base(objSessao, sString_Conexao)
        {

        }

        public clsTipo_Movimento_Financeiro(clsSessao objSessao, ConexaoSqlClient objConexao) : base(objSessao, objConexao)
        {

        }
        #endregion

        #region Methods
        public void Salvar()
        {

        }

        /// <summary>
        /// Loads the type by ID and returns whether the row exists. A blank ID throws a translated
        /// CampoNaoPreenchido_Exception before any database call, and a missing row leaves every
        /// field unchanged.
        /// </summary>
        public bool Carregar()
        {
            if (string.IsNullOrWhiteSpace(myID))
            {
                throw (Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("ID")));
            }
            Stored_Procedure objSP = new Stored_Procedure("sp_EVRANO_clsTipo_Movimento_Financeiro_Carregar_ID");
            objSP.Adicionar_Parametro("@mofi_pkey", SqlDbType.Char, myID);

            try
            {
                myConexao.Carregar_Stored_Procedure(objSP);
            }
            catch (Exception exErro)
            {
                throw (Erros.Traduzir_Erro(exErro));
            }

            if (objSP.Retorno_DataSet.Tables[0].Rows.Count > 0)
            {
                myCarregado = true;

                myID = objSP.Retorno_DataSet.Tables[0].Rows[0]["mofi_pkey"].ToString();
                myNome = objSP.Retorno_DataSet.Tables[0].Rows[0]["mofi_desc"].ToString();
                myCodigo = objSP.Retorno_DataSet.Tables[0].Rows[0]["mofi_code"].ToString();
                // The direct casts need the bit columns boxed as bool and the flag columns boxed
                // as int. A NULL, or a value of another numeric type, raises InvalidCastException
                // instead of being converted.
                myMovimento_Emissao = (bool)objSP.Retorno_DataSet.Tables[0].Rows[0]["mofi_emissao"];
                myMovimento_Renegociacao = (bool)objSP.Retorno_DataSet.Tables[0].Rows[0]["mofi_renegociacao"];
                myMovimento_Juros = (bool)objSP.Retorno_DataSet.Tables[0].Rows[0]["mofi_juros"];
                myMovimento_Quitacao = (bool)objSP.Retorno_DataSet.Tables[0].Rows[0]["mofi_quit"];
                myMovimento_Gera_Banco = (bool)objSP.Retorno_DataSet.Tables[0].Rows[0]["mofi_gera_banco"];
                myMovimento_Estorno = (bool)objSP.Retorno_DataSet.Tables[0].Rows[0]["mofi_estorno"];
                // A stored value outside -1, 0 and 1 still casts, producing an enum value with no
                // name.
                myFlag_Valor_Emissao = (eMovimento_Financeiro_Flag)objSP.Retorno_DataSet.Tables[0].Rows[0]["mofi_valo_nomina"];
                myFlag_Valor_Liquido = (eMovimento_Financeiro_Flag)objSP.Retorno_DataSet.Tables[0].Rows[0]["mofi_valo_liquid"];
                myFlag_Valor_Acrescimo = (eMovimento_Financeiro_Flag)objSP.Retorno_DataSet.Tables[0].Rows[0]["mofi_valo_acresc"];
                myFlag_Valor_Desconto = (eMovimento_Financeiro_Flag)objSP.Retorno_DataSet.Tables[0].Rows[0]["mofi_valo_descon"];
                myObservacoes = objSP.Retorno_DataSet.Tables[0].Rows[0]["mofi_memo"].ToString();
            }

            bool bExiste = objSP.Retorno_DataSet.Tables[0].Rows.Count > 0;
            // The DataSet is disposed after its fields are copied.
            objSP.Retorno_DataSet.Dispose();
            objSP = null;
            return bExiste;
        }

        /// <summary>
        /// Builds the SQL as text: each filter set to a definite value appends one condition ending
        /// in AND, Indiferente appends nothing, and the tail is trimmed afterwards. filtros must
        /// not be null, since its first property is read without a check.
        /// </summary>
        public static DataSet Carregar_Todos(ConexaoSqlClient objConexao, FT filtros)
        {
            StringBuilder SQLQuery = new StringBuilder();

            SQLQuery.AppendLine("SELECT *");
            SQLQuery.AppendLine("FROM Moviment_Finance_Type");
            SQLQuery.AppendLine("WHERE");

            // Ativos is the only filter that defaults to a value other than Indiferente, so a new
            // FT yields mofi_stat = 0. Here Sim maps to 0 and Nao to 1, the reverse of the other
            // yes/no filters, which map Sim to 1.
            if (filtros.Ativos == FT.eTp.Sim)
                SQLQuery.AppendLine("mofi_stat = 0 AND");
            else if (filtros.Ativos == FT.eTp.Nao)
                SQLQuery.AppendLine("mofi_stat = 1 AND");

            if (filtros.Mov_de_Quitacao == FT.eTp.Sim)
                SQLQuery.AppendLine("mofi_quit = 1 AND");
            else if (filtros.Mov_de_Quitacao == FT.eTp.Nao)
                SQLQuery.AppendLine("mofi_quit = 0 AND");

            if (filtros.Gera_Movimento_Bancario == FT.eTp.Sim)
                SQLQuery.AppendLine("mofi_gera_banco = 1 AND");
            else if (filtros.Gera_Movimento_Bancario == FT.eTp.Nao)
                SQLQuery.AppendLine("mofi_gera_banco = 0 AND");

            if (filtros.Mov_de_Estorno == FT.eTp.Sim)
                SQLQuery.AppendLine("mofi_estorno = 1 AND");
            else if (filtros.Mov_de_Estorno == FT.eTp.Nao)
                SQLQuery.AppendLine("mofi_estorno = 0 AND");

            if (filtros.Mov_de_Emissao == FT.eTp.Sim)
                SQLQuery.AppendLine("mofi_emissao = 1 AND");
            else if (filtros.Mov_de_Emissao == FT.eTp.Nao)
                SQLQuery.AppendLine("mofi_emissao = 0 AND");

            // The numbers of eSm itself (Subtrai 0, Soma 1, Neutro 2) differ from the stored
            // flags. Each branch therefore writes the stored value -1, 0 or 1 as a literal instead
            // of casting the enum.
            if (filtros.Valor_Emissao == FT.eSm.Soma)
                SQLQuery.AppendLine("mofi_valo_nomina = 1 AND");
            else if (filtros.Valor_Emissao == FT.eSm.Neutro)
                SQLQuery.AppendLine("mofi_valo_nomina = 0 AND");
            else if (filtros.Valor_Emissao == FT.eSm.Subtrai)
                SQLQuery.AppendLine("mofi_valo_nomina = -1 AND");

            if (filtros.Valor_Liquido == FT.eSm.Soma)
                SQLQuery.AppendLine("mofi_valo_liquid = 1 AND");
            else if (filtros.Valor_Liquido == FT.eSm.Neutro)
                SQLQuery.AppendLine("mofi_valo_liquid = 0 AND");
            else if (filtros.Valor_Liquido == FT.eSm.Subtrai)
                SQLQuery.AppendLine("mofi_valo_liquid  = -1 AND");

            if (filtros.Valor_Acrescimo == FT.eSm.Soma)
                SQLQuery.AppendLine("mofi_valo_acresc = 1 AND");
            else if (filtros.Valor_Acrescimo == FT.eSm.Neutro)
                SQLQuery.AppendLine("mofi_valo_acresc = 0 AND");
            else if (filtros.Valor_Acrescimo == FT.eSm.Subtrai)
                SQLQuery.AppendLine("mofi_valo_acresc  = -1 AND");

            if (filtros.Valor_Abatimento == FT.eSm.Soma)
                SQLQuery.AppendLine("mofi_valo_descon = 1 AND");
            else if (filtros.Valor_Abatimento == FT.eSm.Neutro)
                SQLQuery.AppendLine("mofi_valo_descon = 0 AND");
            else if (filtros.Valor_Abatimento == FT.eSm.Subtrai)
                SQLQuery.AppendLine("mofi_valo_descon  = -1 AND");

            // Trim removes the newline left by AppendLine, so the EndsWith checks see the last
            // keyword. With a default FT the text ends in mofi_stat = 0 AND, the AND is cut and
            // ORDER BY mofi_code is appended. With every filter Indiferente it ends in WHERE,
            // which is cut, giving SELECT * FROM Moviment_Finance_Type ORDER BY mofi_code.
            string Complemento = SQLQuery.ToString().Trim();
            if (Complemento.EndsWith("WHERE"))
            {
                Complemento = Complemento.Substring(0, Complemento.Length - "WHERE".Length).TrimEnd();
            }
            else if (Complemento.EndsWith("AND"))
            {
                Complemento = Complemento.Substring(0, Complemento.Length - "AND".Length).TrimEnd();
            }
            // The leading space keeps ORDER BY apart from the last condition, because trimming
            // removed the trailing newline.
            Complemento += " ORDER BY mofi_code";

            // Runs on the connection passed in. The DataSet is returned undisposed, so its
            // lifetime is the caller's.
            DataSet dsQry = objConexao.Carregar_DataSet(Complemento);

            return dsQry;

        }
        #endregion

        #region Enums
        /// <summary>
        /// Filter set for Carregar_Todos; every criterion defaults to Indiferente except Ativos,
        /// which defaults to Sim.
        /// </summary>
        public class FT
        {
            /// <summary>
            /// Three-state choice for yes/no columns; Indiferente adds no condition.
            /// </summary>
            public enum eTp : int
            {
                Sim,
                Nao,
                Indiferente,
            }

            /// <summary>
            /// Choice for sign columns. Its member numbers are not the stored values, which
            /// Carregar_Todos maps from each member one by one.
            /// </summary>
            public enum eSm : int
            {
                Subtrai,
                Soma,
                Neutro,
                Indiferente
            }

            public eTp Ativos { get; set; } = eTp.Sim;
            public eTp Mov_de_Quitacao { get; set; } = eTp.Indiferente;
            public eTp Gera_Movimento_Bancario { get; set; } = eTp.Indiferente;
            public eTp Mov_de_Estorno { get; set; } = eTp.Indiferente;
            public eTp Mov_de_Emissao { get; set; } = eTp.Indiferente;
            public eSm Valor_Emissao { get; set; } = eSm.Indiferente;
            public eSm Valor_Liquido { get; set; } = eSm.Indiferente;
            public eSm Valor_Acrescimo { get; set; } = eSm.Indiferente;
            public eSm Valor_Abatimento { get; set; } = eSm.Indiferente;
        }

        /// <summary>
        /// Sign flag whose numbers match the stored column values, so Carregar can cast integer
        /// columns to it directly.
        /// </summary>
        public enum eMovimento_Financeiro_Flag : int
        {
            Subtrai = -1,
            Neutro = 0,
            Soma = 1,
        }
        #endregion
    }
}
