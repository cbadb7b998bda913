/*
 * Splits an amount into installments that follow a stored payment condition. Each installment
 * except the last gets its percentage of the total, rounded to cents, and the last takes what is
 * left so the sum matches exactly. The constructor loads the condition,
 * Carregar_Parcelas_por_Saldo builds the installments with due dates from a base date,
 * Atualizar_Desdobramento applies the kept percentages to a new total, and
 * Atualizar_Tipo_Pagamento sets one payment type on every installment. Database reads open a
 * short-lived connection of their own.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;

using CALTARIX;
using BriveVan.Objetos;

namespace BriveVan.Negocios.Financeiro
{
    public class Condicao_Pagamento
    {
        /// <summary>
        /// Loaded by the constructor and reused for its Parcelas_Saldo and Desvio by every split.
        /// </summary>
        private clsCondicao_Pagamento myCondicao = null;

        /// <summary>
        /// Null until Carregar_Parcelas_por_Saldo runs. Total_Desdobrado and
        /// Atualizar_Desdobramento need it filled.
        /// </summary>
        public List<Condicao_Pagamento_Parcela> Parcelas { get; set; } = null;
        public decimal Total_a_Desdobrar { get; private set; }
        public decimal Total_Desdobrado
        {
            get
            {
                return Parcelas.Sum(p => p.Col_Valor);
            }
        }
        /// <summary>
        /// Zero after either split method, because the last installment absorbs the remainder. It
        /// becomes nonzero once Col_Valor values are changed directly.
        /// </summary>
        public decimal Total_Pendente_Desdobramento
        {
            get
            {
                return Total_a_Desdobrar - Total_Desdobrado;
            }
        }

        /// <summary>
        /// Only the ID of the condition passed in is used: the condition is reloaded from the
        /// database, and any load failure is rethrown.
        /// </summary>
        public Condicao_Pagamento(clsCondicao_Pagamento condicao)
        {
            ConexaoSqlClient conn = null;

            try
            {
                conn = new ConexaoSqlClient(Global.GlobalUtil.Logon.String_Conexao);

                this.myCondicao = new clsCondicao_Pagamento(Global.GlobalUtil.Sessao.Sessao_Atual, conn);
                this.myCondicao.ID = condicao.ID;

                if (this.myCondicao.Carregar())
                {
                    List<clsCondicao_Pagamento_Parcela> parcelas = this.myCondicao.Parcelas_Saldo;
                }
            }
            catch (Exception)
            {
                throw;
            }
            finally
            {
                if (conn != null)
                {
                    if (conn.Estado_Conexao == ConnectionState.Open)
                    {
                        conn.Fechar();
                    }
                }
            }
        }

        public void Carregar_Parcelas_por_Saldo(decimal dValor)
        {

            ConexaoSqlClient conn = new ConexaoSqlClient(Global.GlobalUtil.Logon.String_Conexao);

            // Due dates are counted from the server's date and time rather than from the local
            // clock.
            DateTime dataBase = conn.Pegar_Data_Servidor();

            conn.Fechar();

            this.Carregar_Parcelas_por_Saldo(dataBase, dValor);
        }

        public void Carregar_Parcelas_por_Saldo(DateTime dataBase, decimal dValor)
        {
            this.Total_a_Desdobrar = dValor;

            decimal dSaldoDesdobrar = this.Total_a_Desdobrar;

            this.Parcelas = new List<Condicao_Pagamento_Parcela>();

            int count = 1;
            int countX = this.myCondicao.Parcelas_Saldo.Count();

            foreach (clsCondicao_Pagamento_Parcela objParcela in this.myCondicao.Parcelas_Saldo)
            {
                decimal dValor_Parcelas;

                Condicao_Pagamento_Parcela objCP_Parcela = new Condicao_Pagamento_Parcela(dataBase);

                // Only the Dias_Corridos deviation sets a due date. Under any other deviation the
                // installment keeps the MinValue and int.MinValue markers.
                objCP_Parcela.Calcular_Vencimento(objParcela.Dias, this.myCondicao.Desvio);

                // For example, 100.00 over three rows of 33.33% gives 33.33 to each of the first
                // two and leaves 33.34 for the last, so the total is exactly 100.00 whatever the
                // percentages add up to.
                if (count < countX)
                {
                    dValor_Parcelas = Math.Round(((this.Total_a_Desdobrar * Convert.ToDecimal(objParcela.Percentual))/ 100.0M), 2, MidpointRounding.AwayFromZero);

                    dSaldoDesdobrar = dSaldoDesdobrar - dValor_Parcelas;
                }
                else
                {
                    // The last installment ignores its own percentage, and with a single row it
                    // gets the whole total. With no rows, Parcelas stays empty.
                    dValor_Parcelas = dSaldoDesdobrar;
                }

                

                objCP_Parcela.Col_Valor = dValor_Parcelas;
                objCP_Parcela.Col_Percentual = objParcela.Percentual;

                this.Parcelas.Add(objCP_Parcela);

                ++count;
            }

        }

        /// <summary>
        /// Keeps each installment's due date and payment type and recomputes only the values from
        /// Col_Percentual, with the same remainder rule. For example, a new total of 50.00 over
        /// 33.33% rows gives 16.67, 16.67 and 16.66.
        /// </summary>
        public void Atualizar_Desdobramento(decimal dValor)
        {
            this.Total_a_Desdobrar = dValor;
            
            decimal dSaldoDesdobrar = this.Total_a_Desdobrar;

            int count = 1;
            int countX = this.Parcelas.Count();

            foreach (Condicao_Pagamento_Parcela objParcela in this.Parcelas)
            {

                decimal dValor_Parcelas;

                if (count < countX)
                {
                    dValor_Parcelas = Math.Round(((this.Total_a_Desdobrar * Convert.ToDecimal(objParcela.Col_Percentual))/100.0M), 2, MidpointRounding.AwayFromZero);

                    dSaldoDesdobrar = dSaldoDesdobrar - dValor_Parcelas;
                }
                else
                {
                    dValor_Parcelas = dSaldoDesdobrar;
                }

                objParcela.Col_Valor = dValor_Parcelas;

                ++count;
            }

        }

        /// <summary>
        /// Loads the type once by ID and hands the same instance to every installment. If the type
        /// is not found, the installments keep their types and the call still returns null.
        /// </summary>
        public Exception Atualizar_Tipo_Pagamento(clsTipo_Pagamento tipo)
        {
            ConexaoSqlClient conn = null;

            try
            {
                conn = new ConexaoSqlClient(Global.GlobalUtil.Logon.String_Conexao);

                clsTipo_Pagamento objTipo = new clsTipo_Pagamento(Global.GlobalUtil.Sessao.Sessao_Atual, conn);

                objTipo.ID = tipo.ID;

                if (objTipo.Carregar())
                {

                    foreach (Condicao_Pagamento_Parcela parcela in this.Parcelas)
                    {
                        parcela.Aplicar_Tipo_Pagamento(objTipo);
                    }

                }

                // Detaches the connection before the finally block closes it.
                objTipo.Conexao = null;

                return null;
            }
            catch (Exception ex)
            {
                return ex;
            }
            finally
            {
                if (conn != null)
                {
                    if (conn.Estado_Conexao == ConnectionState.Open)
                    {
                        conn.Fechar();
                    }
                }
            }
        }
    }

    /// <summary>
    /// One row of the installment grid. The due date and the day count are kept in step against a
    /// fixed base date, and the payment type is held as a loaded object.
    /// </summary>
    public class Condicao_Pagamento_Parcela
    {
        /// <summary>
        /// Set once by a constructor. Every day count is measured from it, time of day included.
        /// </summary>
        DateTime myData_Base;

        DateTime myVencimento = DateTime.MinValue;
        int myDias = int.MinValue;

        /// <summary>
        /// Setting the date derives the days with TimeSpan.Days, which drops partial days. For
        /// example, a base at 10:00 on the 1st and a due date at 00:00 on the 31st give 29, not 30.
        /// </summary>
        public DateTime Col_Vencimento
        {
            get
            {
                return this.myVencimento;
            }
            set
            {
                this.myVencimento = value;

                TimeSpan tDias = this.myVencimento - this.myData_Base;

                this.myDias = tDias.Days;
            }
        }
        public int Col_Dias
        {
            get
            {
                return this.myDias;
            }
            // Setting the days always recalculates the due date with the Dias_Corridos deviation,
            // whatever deviation the condition uses.
            set
            {
                this.myDias = value;

                this.Calcular_Vencimento(this.myDias, clsCondicao_Pagamento.eDesvio.Dias_Corridos);
            }
        }
        /// <summary>
        /// -1 marks a value not yet set, and the split methods overwrite it.
        /// </summary>
        public decimal Col_Valor { get; set; } = -1.0M;
        public clsTipo_Pagamento Tipo_Pagamento { get; private set; } = null;
        public decimal Col_Percentual { get; set; } = -1.0M;


        public string Col_Tipo_Pagamento_ID
        {
            get
            {
                if (this.Tipo_Pagamento != null)
                {
                    return this.Tipo_Pagamento.ID;
                }
                else
                {
                    return string.Empty;
                }
            }
            // The exception returned by the load is not passed on. On failure Tipo_Pagamento is
            // left null.
            set
            {
                this.Aplicar_Tipo_Pagamento(value);
            }
        }
        public string Col_Tipo_Pagamento_Codigo
        {
            get
            {
                if (this.Tipo_Pagamento != null)
                {
                    return this.Tipo_Pagamento.ID;
                }
                else
                {
                    return string.Empty;
                }
            }
        }
        public string Col_Tipo_Pagamento_Nome
        {
            get
            {
                if (this.Tipo_Pagamento != null)
                {
                    return this.Tipo_Pagamento.Nome;
                }
                else
                {
                    return string.Empty;
                }
            }
        }
        public string Col_Tipo_Pagamento_Nome_Com_Codigo
        {
            get
            {
                if (this.Tipo_Pagamento != null)
                {
                    return this.Tipo_Pagamento.ID + " - " + this.Tipo_Pagamento.Nome;
                }
                else
                {
                    return string.Empty;
                }
            }
        }

        /// <summary>
        /// Uses the local clock as the base, unlike Carregar_Parcelas_por_Saldo, which passes the
        /// server date.
        /// </summary>
        public Condicao_Pagamento_Parcela()
        {
            this.myData_Base = DateTime.Now;
        }

        public Condicao_Pagamento_Parcela(DateTime dataBase)
        {
            this.myData_Base = dataBase;

        }

        /// <summary>
        /// With Dias_Corridos the day count is recomputed from the new date and equals dias, since
        /// AddDays adds whole days.
        /// </summary>
        public void Calcular_Vencimento(int dias, clsCondicao_Pagamento.eDesvio desvio)
        {
            if (desvio == clsCondicao_Pagamento.eDesvio.Dias_Corridos)
            {
                this.myVencimento = this.myData_Base.AddDays(dias);

                TimeSpan tDias = this.myVencimento - this.myData_Base;

                this.myDias = tDias.Days;
            }
        }

        public Exception Aplicar_Tipo_Pagamento(string sID)
        {
            ConexaoSqlClient conn = null;

            try
            {
                conn = new ConexaoSqlClient(Global.GlobalUtil.Logon.String_Conexao);


                // Each call builds a new type object with its own connection. A type that does not
                // load leaves the installment with none.
                this.Tipo_Pagamento = new clsTipo_Pagamento(Global.GlobalUtil.Sessao.Sessao_Atual, conn);
                this.Tipo_Pagamento.ID = sID;

                if (!this.Tipo_Pagamento.Carregar())
                {
                    this.Tipo_Pagamento = null;
                }
                else
                {
                    // The loaded object is detached from the connection that the finally block
                    // closes.
                    this.Tipo_Pagamento.Conexao = null;
                }

                return null;
            }
            catch (Exception ex)
            {
                this.Tipo_Pagamento = null;

                return ex;
            }
            finally
            {
                if (conn != null)
                {
                    if (conn.Estado_Conexao == ConnectionState.Open)
                    {
                        conn.Fechar();
                    }
                }
            }
        }

        /// <summary>
        /// Does not load the type. It keeps the object only if its Carregado flag is set, and
        /// clears it otherwise.
        /// </summary>
        public void Aplicar_Tipo_Pagamento(clsTipo_Pagamento objTipo_Pagto)
        {
            this.Tipo_Pagamento = objTipo_Pagto;

            if (!objTipo_Pagto.Carregado)
            {
                this.Tipo_Pagamento = null;
            }
            else
            {
                this.Tipo_Pagamento.Conexao = null;
            }
        }
    }
}
