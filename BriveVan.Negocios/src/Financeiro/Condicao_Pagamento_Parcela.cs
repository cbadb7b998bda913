using EVRANO;
using ConexaoSqlClient = CALTARIX.ConexaoSqlClient;
using BriveVan.Global;
using BriveVan.Objetos;
using System;

namespace BriveVan.Negocios.Financeiro
{
    /// <summary>
    /// One instalment of a payment condition. Its due date and day count are kept consistent
    /// relative to a base date.
    /// </summary>
    public class Condicao_Pagamento_Parcela
    {
        /// <summary>
        /// The base date is fixed at construction, and every conversion between days and due date
        /// uses it.
        /// </summary>
        private DateTime myData_Base;
        private DateTime myVencimento = DateTime.MinValue;
        /// <summary>
        /// MinValue marks "not computed" until a due date or day count is set.
        /// </summary>
        private Int32 myDias = Int32.MinValue;

        #region Propriedades

        /// <summary>
        /// Valor da parcela
        /// </summary>
        public Double Col_Valor { get; set; } = Double.MinValue;

        /// <summary>
        /// Percentual da parcela.
        /// </summary>
        public Double Col_Percentual { get; set; } = Double.MinValue;

        /// <summary>
        /// Vencimento da parcela.
        /// Atualiza os dias na base.
        /// </summary>
        public DateTime Col_Vencimento
        {
            // This keeps MinValue when the deviation passed to Calcular_Vencimento was not Sim.
            get { return this.myVencimento; }
            // Setting the due date recomputes the days. A date before the base date gives negative
            // days, and time of day is truncated to whole days.
            set
            {
                // Define valor.
                myVencimento = value;

                // Calcular os dias da parcela com base na data definida.
                TimeSpan tsDelta = myVencimento - myData_Base;

                // Define os dias da parcela.
                myDias = tsDelta.Days;
            }
        }

        /// <summary>
        /// Dias da parcela.
        /// Atualiza o vencimento com base nos dias.
        /// </summary>
        public Int32 Col_Dias
        {
            get 
            {
                return myDias;
            }
            // Setting the days always applies the deviation Sim, so the due date is always
            // recomputed here.
            set
            {
                // Define valor.
                myDias = value;

                // Calcular o vencimento da parcela com base nos dias definidos.
                Calcular_Vencimento(myDias, clsCondicao_Pagamento.eDesvio.Sim);
            }
        }

        /// <summary>
        /// Tipo de pagamento
        /// </summary>
        public BriveVan.Objetos.clsTipo_Pagamento Tipo_Pagamento { get; private set; }
        #region Gridcol do tipo de pagamento.

        /// <summary>
        /// ID do tipo de pagamento.
        /// </summary>
        public String Col_Tipo_Pagamento_ID
        {
            get
            {
                // Null becomes an empty string so grid columns never show a null.
                return this.Tipo_Pagamento == null ? String.Empty : this.Tipo_Pagamento.ID;
            }
            // An unknown or failing ID clears the type. The error returned by
            // Aplicar_Tipo_Pagamento is lost here.
            set
            {
                // Atualiza as informações do tipo de pagamento a partir do valor informado.
                this.Aplicar_Tipo_Pagamento(value);
            }
        }

        /// <summary>
        /// Código do tipo de pagamento.
        /// </summary>
        public String Col_Tipo_Pagamento_Codigo
        {
            // This returns the ID as the code; no separate code field is read.
            get { return this.Tipo_Pagamento == null ? String.Empty : this.Tipo_Pagamento.ID; }
        }

        /// <summary>
        /// Nome do tipo de pagamento.
        /// </summary>
        public String Col_Tipo_Pagamento_Nome
        {
            get { return this.Tipo_Pagamento == null ? String.Empty : this.Tipo_Pagamento.Nome; }
        }

        /// <summary>
        /// Código com nome do tipo de pagamento.
        /// </summary>
        public String Col_Tipo_Pagamento_Nome_Com_Codigo
        {
            // The display form is "ID - Name".
            get { return this.Tipo_Pagamento == null ? String.Empty : this.Tipo_Pagamento.ID + " - " + this.Tipo_Pagamento.Nome; }
        }

        #endregion

        #endregion

        #region Construtores

        /// <summary>
        /// Instanciar a classe e atualiza a deta base para data atual.
        /// </summary>
        public Condicao_Pagamento_Parcela()
        {
            // Uses the local machine clock, not the server date that Condicao_Pagamento uses.
            myData_Base = DateTime.Now;
        }

        /// <summary>
        /// Instanciar a classe e atualiza a data base.
        /// </summary>
        /// <param name="dataBase">Data base utilizada no vencimento das parcelas</param>
        public Condicao_Pagamento_Parcela(DateTime dataBase)
        {
            myData_Base = dataBase;
        }

        #endregion

        /// <summary>
        /// Calcular o vencimento da parcela com base nos dias informados e o desvio.
        /// </summary>
        /// <param name="dias">Dias de vencimento da parcela.</param>
        /// <param name="desvio">Desvio a ser calculado.</param>
        public void Calcular_Vencimento(Int32 dias, BriveVan.Objetos.clsCondicao_Pagamento.eDesvio desvio)
        {
            // Calcular o vencimento da parcela.
            if (desvio == BriveVan.Objetos.clsCondicao_Pagamento.eDesvio.Sim)
            {
                // Define o vencimento da parcela.
                this.myVencimento = myData_Base.AddDays(dias);

                // Calcula os dias da parcela com o vencimento calculado.
                TimeSpan tsDelta = myVencimento - myData_Base;

                // Define os dias da parcela.
                this.myDias = tsDelta.Days;
            }
        }
        
        /// <summary>
        /// Aplicar tipo de pagamento na parcela
        /// </summary>
        /// <param name="sID">ID do tipo de pagamento a ser definido na parcela.</param>
        /// <returns>Qualquer erro que ocorra será retornado.</returns>
        public Exception Aplicar_Tipo_Pagamento(String sID)
        {
            // Variáveis locais.
            ConexaoSqlClient objConexao = null;

            // This opens its own connection for each call, one per instalment when set through the
            // grid.
            try
            {
                // Cria a conexão
                objConexao = new ConexaoSqlClient(GlobalUtil.Logon.String_Conexao);
                
                // Cria objeto de tipo pagto.
                this.Tipo_Pagamento = new BriveVan.Objetos.clsTipo_Pagamento(GlobalUtil.Sessao.Sessao_Atual, objConexao);

                // Define o ID do tipo de pagamento.
                this.Tipo_Pagamento.ID = sID;

                // Carrega os dados do tipo de pagamento
                if (!this.Tipo_Pagamento.Carregar())
                {
                    // A type that is not found clears the instalment's type instead of keeping a
                    // half-loaded object.
                    this.Tipo_Pagamento = null;
                }
                
                // Libera as consultas que usaram a conexão.
                if (this.Tipo_Pagamento != null) this.Tipo_Pagamento.Conexao = null;

                // Retorno OK
                return null;
            }
            catch (Exception e)
            {
                // Any failure leaves the instalment with no type.
                this.Tipo_Pagamento = null;
                return e;
            }
            finally
            {
                // The connection is closed only if it is still open.
                if (objConexao != null && objConexao.Estado_Conexao == System.Data.ConnectionState.Open) objConexao.Fechar();
            }
        }

        /// <summary>
        /// Aplica o tipo de pagamento informado na parcela.
        /// </summary>
        /// <param name="objTipo_Pagto">Tipo de pagamento já carregado.</param>
        public void Aplicar_Tipo_Pagamento(BriveVan.Objetos.clsTipo_Pagamento objTipo_Pagto)
        {
            // Carregado?
            if (!objTipo_Pagto.Carregado)
                // Apagando tipo pagto.
                this.Tipo_Pagamento = null;
            else
                this.Tipo_Pagamento = objTipo_Pagto;

            // Libera as consultas que usaram a conexão.
            if (this.Tipo_Pagamento != null) this.Tipo_Pagamento.Conexao = null;
        }
    }
}
