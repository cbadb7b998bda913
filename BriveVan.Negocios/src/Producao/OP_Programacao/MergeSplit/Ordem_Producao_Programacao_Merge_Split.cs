/*
 * Merges several pending, by-balance production schedules into one SplitProgramacao, or splits one
 * pending schedule into several SplitProgramacao targets. Both directions wrap each original
 * timesheet entry in a SplitApontamento and each raw-material allocation in a SplitMateriasPrima,
 * and keep editable amounts beside a reference to the original. Merge does all its work in its
 * constructor, summing quantities and folding entries that match into one. Split is driven by its
 * caller: add targets, set each target's Quantidade, import entries and allocations scaled by a
 * proportion factor, then recompute the sequence labels.
 */
using System;
using System.Collections.Generic;

using BriveVan.Objetos;

namespace BriveVan.Negocios.Producao.OP_Programacao.MergeSplit
{
    /// <summary>
    /// Classe de abstração responsável por Unificar um conjunto de OPs em uma só (reversal do Split)
    /// </summary>
    public class Merge
    {
        /// <summary>
        /// Holds the caller's list itself, not a copy, so later changes to that list show through
        /// Programacoes_Originais.
        /// </summary>
        private List<clsOrdem_Producao_Programacao> myProgramacoes_Originais;
        private SplitProgramacao myProgramacao_Destino;
        /// <summary>
        /// A lista com os separações originais, que devem ser unificadas em uma só
        /// </summary>
        public List<clsOrdem_Producao_Programacao> Programacoes_Originais
        {
            get { return myProgramacoes_Originais; }
        }
        /// <summary>
        /// Filled completely by the constructor; nothing in this class changes it afterwards.
        /// </summary>
        public SplitProgramacao Programacao_Destino
        {
            get { return myProgramacao_Destino; }
        }
        /// <summary>
        /// Construtor com uma lista de programações a unir em uma só
        /// </summary>
        public Merge(List<clsOrdem_Producao_Programacao> Programacoes)
        {
            //Validar dados iniciais
            foreach (clsOrdem_Producao_Programacao objProgramacao in Programacoes)
            {
                // Each schedule is checked before any state is assigned, so one invalid item makes
                // construction fail with nothing built.
                if (!objProgramacao.Carregado)
                    throw new Exception("O estado de [Programacoes] é inválido");

                // A Data_Conclusao other than DateTime.MinValue marks the schedule as concluded,
                // and concluded schedules are rejected.
                if (objProgramacao.Data_Conclusao != DateTime.MinValue)
                    throw new CALTARIX.Exceptions.MensagemInformativa_Exception("Somente programações pendentes podem ser unidas");

                if (objProgramacao.Tipo_Programacao != clsOrdem_Producao_Programacao.eTipo.POR_SALDO)
                    throw new CALTARIX.Exceptions.MensagemInformativa_Exception("Somente programações do tipo [POR SALDO] podem ser unidas");

                //Carregar dados para evitar de buscar quando todos os datasets forem fechados
                foreach (clsApontamento objApontamento in objProgramacao.Apontamentos)
                {
                    // The values are discarded on purpose; only the property reads matter, so that
                    // the related objects are already available later.
                    string strDescApelido = objApontamento.Operador.Apelido;
                    string strDescAtividade = objApontamento.Operacao_Fabril.Nome;
                    string strDescEquipamento = objApontamento.Equipamento.Nome;
                }
                foreach (clsOrdem_Producao_Alocacao objAlocacacao in objProgramacao.Materias_Primas_Alocadas)
                {
                    var objProduto = objAlocacacao.Produto;
                    var objOPItem = objAlocacacao.Ordem_Producao_Item;
                    var objOPProgramacao = objAlocacacao.Ordem_Producao_Programacao;
                }
            }

            // Reached only when every schedule has passed validation and had its related data
            // read.
            this.myProgramacoes_Originais = Programacoes;
            this.myProgramacao_Destino = new SplitProgramacao();

            // With an empty list neither loop runs, so index 0 is never read and the target keeps
            // quantity 0 and an empty Sequencia.
            foreach (clsOrdem_Producao_Programacao objProgramacao in this.myProgramacoes_Originais)
            {
                foreach (clsApontamento objApontamento in objProgramacao.Apontamentos)
                {
                    SplitApontamento objSplitApontamento = new SplitApontamento(objApontamento);
                    // Amounts are copied unscaled; Adicionar_Apontamento then either adds the
                    // entry or folds it into one that matches.
                    objSplitApontamento.Quantidade = objApontamento.Quantidade;
                    objSplitApontamento.Tempo_Producao = objApontamento.Tempo_Producao;
                    objSplitApontamento.Tempo_Setup = objApontamento.Tempo_Setup;
                    objSplitApontamento.Tempo_Retrabalho = objApontamento.Tempo_Retrabalho;
                    objSplitApontamento.Tempo_Nao_Produtivo = objApontamento.Tempo_Nao_Produtivo;

                    this.Adicionar_Apontamento(objSplitApontamento);
                }
                foreach (clsOrdem_Producao_Alocacao objAlocacacao in objProgramacao.Materias_Primas_Alocadas)
                {
                    SplitMateriasPrima objSplitMPrima = new SplitMateriasPrima(objAlocacacao);
                    objSplitMPrima.Saldo_Alocado = objAlocacacao.Saldo_Alocado;

                    this.Adicionar_Alocacao(objSplitMPrima);
                }
                // Quantidade is a running total across all originals, and Sequencia is rewritten
                // on every pass, so only the label from the last pass remains. For example,
                // quantities 10, 15 and 5 with an order quantity of 40 end as "1-30/40". The
                // denominator comes from the first schedule's order.
                this.myProgramacao_Destino.Quantidade = this.myProgramacao_Destino.Quantidade + objProgramacao.Quantidade;
                this.myProgramacao_Destino.Sequencia = string.Format("1-{0}/{1}",
                                                                        this.myProgramacao_Destino.Quantidade,
                                                                        this.myProgramacoes_Originais[0].Ordem_Producao.Quantidade);
            }


        }

        /// <summary>
        /// Adicionar um apontamento único na programação única (Verifica se precisa unir)
        /// </summary>
        private void Adicionar_Apontamento(SplitApontamento apontamento)
        {
            // Entries match when they share the calendar day, equipment ID, operator ID and
            // operation ID. A match absorbs the new entry's amounts, and the new entry is dropped.
            bool bAdicionar = true;
            foreach (SplitApontamento objApontamento in this.myProgramacao_Destino.Apontamentos)
            {
                // Comparing yyyy-MM-dd strings ignores the time of day, so two entries at
                // different hours on the same day still merge.
                if (objApontamento.Apontamento_Original.Data_Apotamento.ToString("yyyy-MM-dd") == apontamento.Apontamento_Original.Data_Apotamento.ToString("yyyy-MM-dd")
                    && objApontamento.Apontamento_Original.Equipamento.ID == apontamento.Apontamento_Original.Equipamento.ID
                    && objApontamento.Apontamento_Original.Operador.ID == apontamento.Apontamento_Original.Operador.ID
                    && objApontamento.Apontamento_Original.Operacao_Fabril.ID == apontamento.Apontamento_Original.Operacao_Fabril.ID)
                {
                    // Only the first match is updated. The kept SplitApontamento still points to
                    // the first original entry, so its Data_Apontamento and names come from that
                    // entry.
                    objApontamento.Quantidade = objApontamento.Quantidade + apontamento.Quantidade;
                    objApontamento.Tempo_Producao = objApontamento.Tempo_Producao + apontamento.Tempo_Producao;
                    objApontamento.Tempo_Setup = objApontamento.Tempo_Setup + apontamento.Tempo_Setup;
                    objApontamento.Tempo_Retrabalho = objApontamento.Tempo_Retrabalho + apontamento.Tempo_Retrabalho;
                    objApontamento.Tempo_Nao_Produtivo = objApontamento.Tempo_Nao_Produtivo + apontamento.Tempo_Nao_Produtivo;

                    bAdicionar = false;
                    break;
                }
            }

            if (bAdicionar)
            {
                this.myProgramacao_Destino.Apontamentos.Add(apontamento);
            }
        }

        /// <summary>
        /// Adicionar uma alocação única na programação única (Verifica se precisa unir)
        /// </summary>
        private void Adicionar_Alocacao(SplitMateriasPrima alocacao)
        {
            // Allocations are merged by product key alone, whichever order item or schedule they
            // came from.
            bool bAdicionar = true;
            foreach (SplitMateriasPrima objAlocacao in this.myProgramacao_Destino.Materias_Prima_Alocadas)
            {
                if (objAlocacao.Alocacao_Original.Produto.Pkey == alocacao.Alocacao_Original.Produto.Pkey)
                {
                    // The balances of allocations with the same product key are summed into the
                    // entry that was added first.
                    objAlocacao.Saldo_Alocado = objAlocacao.Saldo_Alocado + alocacao.Saldo_Alocado;

                    bAdicionar = false;
                    break;
                }
            }

            if (bAdicionar)
            {
                this.myProgramacao_Destino.Materias_Prima_Alocadas.Add(alocacao);
            }

        }
    }

    /// <summary>
    /// Classe de abstração responsável por divididir uma OP em um conjunto de OP's
    /// </summary>
    public class Split
    {
        /// <summary>
        /// Only read through the property; Split never modifies the original schedule.
        /// </summary>
        private clsOrdem_Producao_Programacao myProgramacao_Original;
        /// <summary>
        /// Targets are addressed by list position in the import and remove methods.
        /// </summary>
        private List<SplitProgramacao> myProgramacoes_Destino;

        /// <summary>
        /// Programação original a ser dividida em várias
        /// </summary>
        public clsOrdem_Producao_Programacao Programacao_Original
        {
            get { return this.myProgramacao_Original; }
        }

        /// <summary>
        /// ProgramacoesD estino geradas com base na original
        /// </summary>
        public List<SplitProgramacao> Programacoes_Destino
        {
            get
            {
                return myProgramacoes_Destino;
            }
        }

        /// <summary>
        /// Construtor da classe
        /// </summary>
        /// <param name="objProgramacaoOriginal">Objeto da programação original a ser dividida</param>
        public Split(clsOrdem_Producao_Programacao objProgramacaoOriginal)
        {
            // Unlike Merge, Split does not check the schedule type. It only requires a loaded,
            // pending schedule.
            if (!objProgramacaoOriginal.Carregado)
                throw new Exception("O estado de [objProgramacaoOriginal] é inválido");

            if (objProgramacaoOriginal.Data_Conclusao != DateTime.MinValue)
                throw new CALTARIX.Exceptions.MensagemInformativa_Exception("Somente programações pendentes podem ser divididas");

            this.myProgramacao_Original = objProgramacaoOriginal;

            //Carregar dados para evitar de buscar quando todos os datasets forem fechados
            var objOrdemProducao = this.myProgramacao_Original.Ordem_Producao;
            // The values are discarded; the reads only make the operator, operation and equipment
            // available for the display properties of SplitApontamento.
            foreach (clsApontamento objApontamento in this.myProgramacao_Original.Apontamentos)
            {
                string strDescApelido = objApontamento.Operador.Apelido;
                string strDescAtividade = objApontamento.Operacao_Fabril.Nome;
                string strDescEquipamento = objApontamento.Equipamento.Nome;
            }

            this.myProgramacoes_Destino = new List<SplitProgramacao>();
        }

        /// <summary>
        /// Adicionar uma nova programação de destino
        /// </summary>
        public void Adicionar_Programacao()
        {
            // A new target starts with quantity 0 and no entries. The caller sets Quantidade and
            // imports data into it by index.
            SplitProgramacao objNova = new SplitProgramacao();
            objNova.Quantidade = 0;
            objNova.Sequencia = string.Empty;

            this.myProgramacoes_Destino.Add(objNova);
            this.Calcular_Sequencias();
        }

        /// <summary>
        /// RemoveAt shifts every later target down one position, so indices the caller holds for
        /// those targets change.
        /// </summary>
        public void Remover_Programacao(int Index)
        {
            this.myProgramacoes_Destino.RemoveAt(Index);
            this.Calcular_Sequencias();
        }

        /// <summary>
        /// Realizar a importação dos dados da programação de origem e inseri-los na programação de destino (Apontamentos)
        /// </summary>
        /// <param name="Index">Index da programação de destino</param>
        /// <param name="dFator_Proporcao">Fator proporcional de destino em relação a origem</param>
        public void Importar_Apontamentos(int Index, decimal dFator_Proporcao)
        {
            // Clearing first means that importing again with a new factor replaces the earlier
            // entries instead of adding to them.
            this.myProgramacoes_Destino[Index].Apontamentos.Clear();
            foreach (clsApontamento objApontamentoOriginal in this.myProgramacao_Original.Apontamentos)
            {
                SplitApontamento objApontamento_Destino = new SplitApontamento(objApontamentoOriginal);

                // Every amount is scaled by the same factor. For example, a factor of 0.4 turns a
                // quantity of 50 into 20 and a production time of 10 into 4. The factor is not
                // range-checked.
                objApontamento_Destino.Quantidade = objApontamentoOriginal.Quantidade * dFator_Proporcao;
                objApontamento_Destino.Tempo_Retrabalho = objApontamentoOriginal.Tempo_Retrabalho * dFator_Proporcao;
                objApontamento_Destino.Tempo_Producao = objApontamentoOriginal.Tempo_Producao * dFator_Proporcao;
                objApontamento_Destino.Tempo_Setup = objApontamentoOriginal.Tempo_Setup * dFator_Proporcao;
                objApontamento_Destino.Tempo_Nao_Produtivo = objApontamentoOriginal.Tempo_Nao_Produtivo * dFator_Proporcao;

                this.myProgramacoes_Destino[Index].Apontamentos.Add(objApontamento_Destino);
            }
        }

        /// <summary>
        /// Realizar a importação dos dados da programação de origem e inseri-los na programação de destino (Materias_Primas_Alocadas)
        /// </summary>
        /// <param name="Index">Index da programação de destino</param>
        /// <param name="dFator_Proporcao">Fator proporcional de destino em relação a origem</param>
        public void Importar_Materias_Primas_Alocadas(int Index, decimal dFator_Proporcao)
        {
            // The list is cleared for the same reason as in Importar_Apontamentos, and each
            // allocation's balance is then scaled by the factor.
            this.myProgramacoes_Destino[Index].Materias_Prima_Alocadas.Clear();
            foreach (clsOrdem_Producao_Alocacao objAlocaoccaoOriginal in this.myProgramacao_Original.Materias_Primas_Alocadas)
            {
                SplitMateriasPrima objMPrima_Destino = new SplitMateriasPrima(objAlocaoccaoOriginal);

                objMPrima_Destino.Saldo_Alocado = objAlocaoccaoOriginal.Saldo_Alocado * dFator_Proporcao;

                this.myProgramacoes_Destino[Index].Materias_Prima_Alocadas.Add(objMPrima_Destino);
            }
        }

        /// <summary>
        /// RECalcular as sequencias da ordem original em relação as programações de destino novas
        /// </summary>
        public void Calcular_Sequencias()
        {
            // Numbers each target with a contiguous range of the order quantity. Adding and
            // removing targets recompute it, but changing a Quantidade does not, so the caller
            // must call this method after editing quantities.
            Decimal Seq_Inicio = 1;
            Decimal SeqQt = 0;
            foreach (SplitProgramacao objProgramacao in this.myProgramacoes_Destino)
            {
                // With target quantities 30 and 20 and an order quantity of 50, the first label is
                // "1-30/50" and the second is "31-50/50".
                objProgramacao.Sequencia = string.Format("{0}-{1}/{2}", Seq_Inicio,
                                                        (objProgramacao.Quantidade + SeqQt),
                                                        this.myProgramacao_Original.Ordem_Producao.Quantidade);
                // The next range starts one past the cumulative total. A target with quantity 0
                // gets a start larger than its end, for example "31-30/50".
                Seq_Inicio = (SeqQt + objProgramacao.Quantidade + 1);
                SeqQt = SeqQt + objProgramacao.Quantidade;
            }
        }
    }

    /// <summary>
    /// The shared result type. Merge produces one and Split a list; it carries a quantity, a range
    /// label and the wrapped entries and allocations.
    /// </summary>
    public class SplitProgramacao
    {
        public int Index = 0;

        public decimal Quantidade { get; set; } = 0;

        public string Sequencia { get; set; } = string.Empty;

        /// <summary>
        /// Get-only, so callers change these lists in place and never replace them.
        /// </summary>
        public List<SplitApontamento> Apontamentos { get; } = new List<SplitApontamento>();
        public List<SplitMateriasPrima> Materias_Prima_Alocadas { get; } = new List<SplitMateriasPrima>();
    }

    public class SplitApontamento
    {
        /// <summary>
        /// Kept as the key for merging and as the source of the display values below.
        /// </summary>
        public clsApontamento Apontamento_Original { get; private set; }
        /// <summary>
        /// Each display property reads through the original on every access, so it always reflects
        /// the original's current related objects.
        /// </summary>
        public DateTime Data_Apontamento { get { return this.Apontamento_Original.Data_Apotamento; } }
        public string Operador { get { return this.Apontamento_Original.Operador.Apelido; } }
        public string Atividade { get { return this.Apontamento_Original.Operacao_Fabril.Nome; } }
        public string Equipamento { get { return this.Apontamento_Original.Equipamento.Nome; } }

        /// <summary>
        /// These amounts are independent of the original's, so scaling or summing them never
        /// touches the original entry.
        /// </summary>
        public decimal Quantidade { get; set; } = 0;
        public decimal Tempo_Retrabalho { get; set; } = 0;
        public decimal Tempo_Producao { get; set; } = 0;
        public decimal Tempo_Setup { get; set; } = 0;
        public decimal Tempo_Nao_Produtivo { get; set; } = 0;

        public SplitApontamento(clsApontamento apontamento_original)
        {
            this.Apontamento_Original = apontamento_original;
            // The product is read and discarded only so that it is loaded while the original is
            // still available.
            var objProduto = Apontamento_Original.Produto;
        }
    }

    public class SplitMateriasPrima
    {
        public clsOrdem_Producao_Alocacao Alocacao_Original { get; private set; }
        public decimal Saldo_Alocado { get; set; } = 0;

        public SplitMateriasPrima(clsOrdem_Producao_Alocacao alocacao_original)
        {
            this.Alocacao_Original = alocacao_original;
            // These reads only load the related product, schedule and order item of the allocation
            // ahead of use; the values are not kept.
            var objProduto = this.Alocacao_Original.Produto;
            var objProgramacao = this.Alocacao_Original.Ordem_Producao_Programacao;
            var objItem = this.Alocacao_Original.Ordem_Producao_Item;
        }
    }

}
