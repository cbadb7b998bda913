using System;
using System.Collections.Generic;
using System.Linq;

using EVRANO;
using ConexaoSqlClient = CALTARIX.ConexaoSqlClient;
using BriveVan.Global;
using System.Data;

namespace BriveVan.Negocios.Financeiro
{
    /// <summary>
    /// Splits an amount into instalments according to the percentages and day offsets of a stored
    /// payment condition.
    /// </summary>
    public class Condicao_Pagamento
    {
        /// <summary>
        /// This condition is loaded in the constructor on a connection that is then closed. Its
        /// instalment list is read again whenever instalments are built.
        /// </summary>
        private BriveVan.Objetos.clsCondicao_Pagamento myCondicao;
        
        #region Propriedades

        /// <summary>
        /// Lista de parcelas calculadas da condição de pagamento.
        /// </summary>
        public List<Condicao_Pagamento_Parcela> Parcelas
        {
            // Stays null until Carregar_Parcelas_por_Saldo runs, and the totals below throw until
            // then.
            get;
            set;
        }

        /// <summary>
        /// Valor total a ser desdobrado na condição de pagamento.
        /// </summary>
        public Double Total_a_Desdobrar
        {
            get;
            private set;
        }

        /// <summary>
        /// Valor desdobrado até o momento, soma do valor das parcelas.
        /// </summary>
        public Double Total_Desdobrado
        {
            // The sum includes any value edited directly on an instalment, so the amount still
            // pending reflects manual changes.
            get { return Parcelas.Sum(p => p.Col_Valor); }
        }

        /// <summary>
        /// Valor pendente de desdobramento, total a desdobrar menos total desdobrado.
        /// </summary>
        public Double Total_Pendente_Desdobramento
        {
            // For example, a total of 100.00 with instalments summing 66.67 leaves 33.33 pending.
            // Doubles can leave tiny residues such as 1E-14.
            get { return Total_a_Desdobrar - this.Total_Desdobrado; }
        }

        #endregion

        /// <summary>
        /// Instanciar a negócios de condição de pagamento.
        /// </summary>
        /// <param name="condicao">Condição de pagamento.</param>
        public Condicao_Pagamento(BriveVan.Objetos.clsCondicao_Pagamento condicao)
        {
            // The connection lives only for the constructor. If the condition fails to load,
            // myCondicao keeps only its ID.
            ConexaoSqlClient objConexao = null;

            try
            {
                // Cria a conexão
                objConexao = new ConexaoSqlClient(GlobalUtil.Logon.String_Conexao);

                // Cria objeto de negócios de condição de pagamento
                this.myCondicao = new BriveVan.Objetos.clsCondicao_Pagamento(GlobalUtil.Sessao.Sessao_Atual, objConexao);

                // Define o ID da condição de pagamento.
                this.myCondicao.ID = condicao.ID;

                // Carrega os dados da condição de pagamento.
                if (this.myCondicao.Carregar())
                {
                    // Carrega as parcelas que existirão.
                    var parcelas = this.myCondicao.Parcelas_Saldo;
                }
            }
            catch (Exception)
            {
                // Rethrowing keeps the original stack; the finally block still closes the
                // connection.
                throw;
            }
            finally
            {
                // Fecha a conexão caso ela esteja aberta.
                if (objConexao != null && objConexao.Estado_Conexao == ConnectionState.Open)
                {
                    objConexao.Fechar();
                }
            }
        }

        /// <summary>
        /// Atualizar a lista de parcelas pelo desdobramento.
        /// A data base será a data do servidor na hora da execução.
        /// </summary>
        /// <param name="dValor">Valor do saldo que será desdobrado.</param>
        public void Carregar_Parcelas_por_Saldo(Double dValor)
        {
            // Variáveis locais.
            ConexaoSqlClient objConexao = new ConexaoSqlClient(GlobalUtil.Logon.String_Conexao);

            // Data do servidor.
            DateTime dtServidor = objConexao.Pegar_Data_Servidor();

            // Fechar
            objConexao.Fechar();

            // Desdobrar com a data do servidor.
            this.Carregar_Parcelas_por_Saldo(dtServidor, dValor);
        }

        /// <summary>
        /// Atualizar a lista de parcelas pelo desdobramento informando a data base.
        /// </summary>
        /// <param name="dataBase">Data base utilizada no vencimento das parcelas.</param>
        /// <param name="dValor">Valor do saldo que será desdobrado.</param>
        public void Carregar_Parcelas_por_Saldo(DateTime dataBase, Double dValor)
        {
            // Atualiza valor a desdobrar
            this.Total_a_Desdobrar = dValor;

            // Atualiza pendente
            Double dPendente = this.Total_a_Desdobrar;

            // Limpa lista.
            this.Parcelas = new List<Condicao_Pagamento_Parcela>();
            
            // Atualiza contagem.
            int iContador = 1;

            // Quantidade de parcelas
            int totalParcelas = this.myCondicao.Parcelas_Saldo.Count();

            // Desdobrar
            foreach (var parcela in this.myCondicao.Parcelas_Saldo)
            {
                // Valor da parcela
                Double dValorParcela;

                // Criar a parcela
                Condicao_Pagamento_Parcela parc = new Condicao_Pagamento_Parcela(dataBase);

                // Atualiza os dias.
                parc.Calcular_Vencimento(parcela.Dias, this.myCondicao.Desvio);

                // Verificar a contagem, caso não seja a última parcela, desdobra o valor da parcela antes de atualizar a data.
                if (iContador < totalParcelas)
                {
                    // Formula por percentual.
                    dValorParcela = Math.Round((this.Total_a_Desdobrar * Convert.ToDouble(parcela.Percentual)) / 100, 2, MidpointRounding.AwayFromZero);

                    // Atualizar valor pendente.
                    dPendente -= dValorParcela;
                }
                else
                {
                    // The last instalment takes whatever remains, so rounding never makes the sum
                    // differ from the total. For 100.00 split into three parts of 33.3333%, the
                    // instalments are 33.33, 33.33 and 33.34.
                    dValorParcela = dPendente;
                }

                // Define o valor da parcela
                parc.Col_Valor = dValorParcela;

                // Atualiza o percentual da parcela no grid
                parc.Col_Percentual = parcela.Percentual;

                // Adiciona a parcela a lista.
                this.Parcelas.Add(parc);

                // Próxima parcela.
                iContador++;
            }
        }

        /// <summary>
        /// Recomputes instalment values for a new total while keeping the dates and percentages
        /// already in the list, with the same rule that the last instalment absorbs rounding.
        /// Parcelas must already exist.
        /// </summary>
        public void Atualizar_Desdobramento(Double dValor)
        {
            // Atualiza valor a desdobrar
            this.Total_a_Desdobrar = dValor;

            // Atualiza pendente
            Double dPendente = this.Total_a_Desdobrar;

            // Atualiza contagem.
            int iContador = 1;

            // Quantidade de parcelas
            int totalParcelas = this.Parcelas.Count();

            // Desdobrar
            foreach (var parcela in this.Parcelas)
            {
                // Valor da parcela
                Double dValorParcela;

                // Verificar a contagem, caso não seja a última parcela, desdobra o valor da parcela.
                if (iContador < totalParcelas)
                {
                    // Formula por percentual.
                    dValorParcela = Math.Round((this.Total_a_Desdobrar * Convert.ToDouble(parcela.Col_Percentual)) / 100, 2, MidpointRounding.AwayFromZero);

                    // Atualizar valor pendente.
                    dPendente -= dValorParcela;
                }
                else
                {
                    // When there is a single instalment it takes the whole amount, whatever its
                    // percentage.
                    dValorParcela = dPendente;
                }

                // Define o valor da parcela
                parcela.Col_Valor = dValorParcela;

                // Próxima parcela.
                iContador++;
            }
        }
        
        /// <summary>
        /// Aplica o tipo de pagamento em todas as parcelas.
        /// </summary>
        /// <param name="tipo">Tipo de pagamento que será aplicado no desdobramento da condição.</param>
        /// <returns>Qualquer erro que ocorra será retornado.</returns>
        public Exception Atualizar_Tipo_Pagamento(BriveVan.Objetos.clsTipo_Pagamento tipo)
        {
            // Variáveis locais.
            ConexaoSqlClient objConexao = null;

            // Errors are returned, not thrown. If the payment type is not found, the instalments
            // keep their current type.
            try
            {
                // Cria a conexão
                objConexao = new ConexaoSqlClient(GlobalUtil.Logon.String_Conexao);

                // Cria objeto do tipo de pagamento
                var objTipo = new BriveVan.Objetos.clsTipo_Pagamento(GlobalUtil.Sessao.Sessao_Atual, objConexao);

                // Define o ID do tipo de pagamento
                objTipo.ID = tipo.ID;
                
                // Carrega tipo de pagamento.
                if (objTipo.Carregar())
                {
                    // Percorre as parcelas.
                    foreach (var parcela in this.Parcelas)
                    {
                        // Atualiza o tipo de pagamento.
                        parcela.Aplicar_Tipo_Pagamento(objTipo);
                    }
                }

                // Libera as consultas que usaram a conexão.
                objTipo.Conexao = null;

                // Retorno OK
                return null;
            }
            catch (Exception e)
            {
                // An error partway through can leave only some instalments updated.
                return e;
            }
            finally
            {
                // The connection is closed only if it is still open.
                if (objConexao != null && objConexao.Estado_Conexao == ConnectionState.Open)
                    objConexao.Fechar();
            }
        }
    }
}
