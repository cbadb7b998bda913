using System;
using System.Collections.Generic;
using CALTARIX.Exceptions;
using BriveVan.Objetos;

namespace BriveVan.Negocios.Producao.OP_Programacao.MergeSplit
{
    /// <summary>
    /// Classe que representa o processo de Divisão de Programações de Produção.
    /// Entenda como Divisão:
    ///  - Dividir visa criar varias programações de uma mesma Ordem de Produção.
    /// </summary>
    public class Split
    {
        private clsOrdem_Producao_Programacao myProgramacao_Original;

        private List<SplitProgramacao> myProgramacoes_Destino;

        /// <summary>
        /// Retorna a Programação Original.
        /// </summary>
        public clsOrdem_Producao_Programacao Programacao_Original { get { return myProgramacao_Original; } }

        /// <summary>
        /// Retorna as Programações do Split
        /// </summary>
        public List<SplitProgramacao> Programacoes_Destino { get { return myProgramacoes_Destino; } }

        /// <summary>
        /// Construtor.
        /// </summary>
        /// <param name="objProgramacaoOriginal"></param>
        public Split(clsOrdem_Producao_Programacao objProgramacaoOriginal)
        {

            //Todos os itens devem estar carregados
            if (!objProgramacaoOriginal.Carregado)
                throw new Exception("O estado de [objProgramacaoOriginal] é inválido");

            //Somente Programações não concluídas podem ser usadas no Split
            //As rotinas de Report podem ser utilizadas em Programações concluídas.
            if (objProgramacaoOriginal.Data_Conclusao != DateTime.MinValue)
                throw new MensagemInformativa_Exception("Somente programações pendentes podem ser divididas");

            //Armazena a Programação
            myProgramacao_Original = objProgramacaoOriginal;

            //Carrega a OP
            BriveVan.Objetos.ClasseBase response;
            // The result is discarded. Ordem_Producao is read here because Calcular_Sequencias
            // uses its Quantidade.
            response = myProgramacao_Original.Ordem_Producao;

            //Carrega os apontamentos
            foreach (clsApontamento obj in myProgramacao_Original.Apontamentos)
            {
                // The values are thrown away. These reads only make sure each report's operator,
                // operation and equipment are accessed now.
                string s = obj.Operador.Apelido;
                s = obj.Operacao_Fabril.Nome;
                s = obj.Equipamento.Nome;
            }

            //Carrega as Matéria-Primas
            foreach (clsOrdem_Producao_Alocacao obj in myProgramacao_Original.Materias_Primas_Alocadas)
            {
                // Discarded reads that access Produto and Ordem_Producao_Item of each allocation.
                BriveVan.Objetos.ClasseBase r;
                r = obj.Produto;
                r = obj.Ordem_Producao_Item;
            }

            //Instancia as Programações destino
            myProgramacoes_Destino = new List<SplitProgramacao>();
        }

        /// <summary>
        /// Adiciona uma nova programação de destino.
        /// </summary>
        public void Adicionar_Programacao()
        {
            // A new destination starts with quantity 0. Recalculating the sequences gives it a
            // range, which stays empty until Quantidade is set.
            SplitProgramacao oProgramacao = new SplitProgramacao();
            oProgramacao.Quantidade = 0;
            oProgramacao.Sequencia = string.Empty;
            myProgramacoes_Destino.Add(oProgramacao);
            Calcular_Sequencias();
        }

        /// <summary>
        /// Remove uma programação de destino.
        /// </summary>
        /// <param name="Index"></param>
        public void Remover_Programacao(int Index)
        {
            // An index outside the list throws ArgumentOutOfRangeException. The recalculation
            // shifts the ranges of later entries down.
            myProgramacoes_Destino.RemoveAt(Index);
            Calcular_Sequencias();
        }

        /// <summary>
        /// Importa os apontamentos da programação original.
        /// </summary>
        public void Importar_Apontamentos(int Index, decimal dFator_Proporcao)
        {
            //Importa os Apontamentos
            myProgramacoes_Destino[Index].Apontamentos.Clear();
            // The list is cleared above, so importing again replaces the reports instead of adding
            // to them. Example: factor 0.25 on a quantity of 40 gives 10. Nothing checks that the
            // factors of all destinations add up to 1.
            foreach (clsApontamento obj in myProgramacao_Original.Apontamentos)
            {
                SplitApontamento oApontamento = new SplitApontamento(obj);
                oApontamento.Quantidade = obj.Quantidade * dFator_Proporcao;
                oApontamento.Tempo_Retrabalho = obj.Tempo_Retrabalho * dFator_Proporcao;
                oApontamento.Tempo_Producao = obj.Tempo_Producao * dFator_Proporcao;
                oApontamento.Tempo_Setup = obj.Tempo_Setup * dFator_Proporcao;
                oApontamento.Tempo_Nao_Produtivo = obj.Tempo_Nao_Produtivo * dFator_Proporcao;
                myProgramacoes_Destino[Index].Apontamentos.Add(oApontamento);
            }
        }

        /// <summary>
        /// Importa as Matérias-Primas Alocadas da programação original.
        /// </summary>
        public void Importar_Materias_Primas_Alocadas(int Index, decimal dFator_Proporcao)
        {
            //Importa as Matérias-Primas Alocadas
            myProgramacoes_Destino[Index].Materias_Prima_Alocadas.Clear();
            // The destination is cleared first, so each import replaces the allocations. Example:
            // factor 0.5 on a balance of 12 gives 6.
            foreach (clsOrdem_Producao_Alocacao obj in myProgramacao_Original.Materias_Primas_Alocadas)
            {
                SplitMateriasPrima oMateriaPrimaAlocada = new SplitMateriasPrima(obj);
                oMateriaPrimaAlocada.Saldo_Alocado = obj.Saldo_Alocado * dFator_Proporcao;
                myProgramacoes_Destino[Index].Materias_Prima_Alocadas.Add(oMateriaPrimaAlocada);
            }
        }

        /// <summary>
        /// Re-Calcula as sequências.
        /// </summary>
        public void Calcular_Sequencias()
        {
            // Changing a destination's Quantidade does not update the ranges. Call this method
            // again afterwards.
            decimal dSeq = 1;
            decimal dQtdTotalAcumulada;
            dQtdTotalAcumulada = 0;
            foreach (SplitProgramacao oProgramacao in myProgramacoes_Destino)
            {
                // Example: quantities 30 and 20 with an order quantity of 100 give "1-30/100" and
                // "31-50/100". An entry with quantity 0 after 30 gives "31-30/100".
                oProgramacao.Sequencia = string.Format("{0}-{1}/{2}", dSeq, oProgramacao.Quantidade + dQtdTotalAcumulada, myProgramacao_Original.Ordem_Producao.Quantidade);
                dSeq = dQtdTotalAcumulada + oProgramacao.Quantidade + 1;
                dQtdTotalAcumulada += oProgramacao.Quantidade;
            }
        }
    }
}
