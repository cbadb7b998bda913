/*
 * Combines several production schedules into one SplitProgramacao. The constructor works in two
 * passes. First it checks every schedule (loaded, not concluded, by-balance type) and reads its
 * related entries and allocations. Then it copies each entry and allocation into the destination
 * through Adicionar_Apontamento and Adicionar_Alocacao, which fold matching records into one, and
 * it sums the quantities.
 */
using CALTARIX.Exceptions;
using System;
using System.Collections.Generic;
using BriveVan.Objetos;
using BriveVan.Negocios.Producao.OP_Programacao.MergeSplit;

namespace BriveVan.Negocios.Producao.OP_Programacao.MergeSplit
{
    /// <summary>
    /// Classe que implementa o processo de Merge de Programações de Produção.
    /// </summary>
    public class Merge
    {
        /// <summary>
        /// The same list instance the caller passed in, not a copy.
        /// </summary>
        private List<clsOrdem_Producao_Programacao> myProgramacoes_Originais;
        /// <summary>
        /// Built once in the constructor; every merged entry and allocation, and the summed
        /// quantity and sequence, accumulate here.
        /// </summary>
        private SplitProgramacao myProgramacao_Destino;

        public List<clsOrdem_Producao_Programacao> Programacoes_Originais { get { return myProgramacoes_Originais; } }

        public SplitProgramacao Programacao_Destino { get { return myProgramacao_Destino; } }

        public Merge(List<clsOrdem_Producao_Programacao> Programacoes)
        {
            //Todas as Programações devem estar carregadas
            foreach (clsOrdem_Producao_Programacao oProgramacao in Programacoes)
            {
                //Todas as Programações devem estar carregadas
                if (!oProgramacao.Carregado)
                    throw new Exception("O estado de [Programacoes] é inválido");

                //Somente Programações não concluídas podem ser unidas
                //As rotinas de Report podem ser utilizadas em Programações concluídas.
                if (oProgramacao.Data_Conclusao != DateTime.MinValue)
                    throw new MensagemInformativa_Exception("Somente programações pendentes podem ser unidas");


                //Somente Programações Por Saldo podem ser unidas
                if (oProgramacao.Tipo_Programacao != clsOrdem_Producao_Programacao.eTipo.Programacao_por_Saldo)
                    throw new MensagemInformativa_Exception("Somente programações do tipo [POR SALDO] podem ser unidas");

                //Carrega os apontamentos
                foreach (clsApontamento obj in oProgramacao.Apontamentos)
                {
                    // The values read here are discarded and only the property accesses matter. A
                    // null Operador, Operacao_Fabril or Equipamento throws NullReferenceException
                    // here, before any destination state is built.
                    string s = obj.Operador.Apelido;
                    s = obj.Operacao_Fabril.Nome;
                    s = obj.Equipamento.Nome;
                }

                //Carrega as Matéria-Primas
                foreach (clsOrdem_Producao_Alocacao obj in oProgramacao.Materias_Primas_Alocadas)
                {
                    BriveVan.Objetos.ClasseBase r;
                    r = obj.Produto;
                    r = obj.Ordem_Producao_Item;
                    r = obj.Ordem_Producao_Programacao;
                }
            }

            //Armazena as Programações originais
            myProgramacoes_Originais = Programacoes;

            //Cria o objeto de destino
            myProgramacao_Destino = new SplitProgramacao();

            // Runs only after every schedule has passed validation. With an empty list no loop
            // body runs, so Quantidade stays 0, Sequencia keeps its empty default, and index 0 is
            // never read.
            foreach (clsOrdem_Producao_Programacao oProgramacao in myProgramacoes_Originais)
            {
                foreach (clsApontamento obj in oProgramacao.Apontamentos)
                {
                    // Each entry is copied into a new wrapper that carries its own quantity and
                    // times, so later sums change the wrapper and never the source clsApontamento.
                    SplitApontamento oApontamento = new SplitApontamento(obj);
                    oApontamento.Quantidade = obj.Quantidade;
                    oApontamento.Tempo_Producao = obj.Tempo_Producao;
                    oApontamento.Tempo_Setup = obj.Tempo_Setup;
                    oApontamento.Tempo_Retrabalho = obj.Tempo_Retrabalho;
                    oApontamento.Tempo_Nao_Produtivo = obj.Tempo_Nao_Produtivo;
                    Adicionar_Apontamento(oApontamento);
                }

                foreach (clsOrdem_Producao_Alocacao obj in oProgramacao.Materias_Primas_Alocadas)
                {
                    SplitMateriasPrima oMateriaPrimaAlocada = new SplitMateriasPrima(obj);
                    oMateriaPrimaAlocada.Saldo_Alocado = obj.Saldo_Alocado;
                    Adicionar_Alocacao(oMateriaPrimaAlocada);
                }

                myProgramacao_Destino.Quantidade += oProgramacao.Quantidade;
                // Rewritten on every pass, so only the last value stays. With schedules of 30 and
                // 20 and an order quantity of 100, it reads 1-30/100 and then 1-50/100. The total
                // always comes from the first schedule's order.
                myProgramacao_Destino.Sequencia = string.Format("1-{0}/{1}", myProgramacao_Destino.Quantidade, myProgramacoes_Originais[0].Ordem_Producao.Quantidade);
            }
        }

        private void Adicionar_Apontamento(SplitApontamento apontamento)
        {
            bool bNew = true;
            foreach (SplitApontamento oApontamento in myProgramacao_Destino.Apontamentos)
            {
                // Dates are compared as yyyy-MM-dd text, so the time of day is ignored. Entries at
                // 08:00 and 14:00 on the same day, with the same equipment, operator and
                // operation, become one.
                if (oApontamento.Apontamento_Original.Data_Apotamento.ToString("yyyy-MM-dd") == apontamento.Apontamento_Original.Data_Apotamento.ToString("yyyy-MM-dd") &&
                    oApontamento.Apontamento_Original.Equipamento.ID == apontamento.Apontamento_Original.Equipamento.ID &&
                    oApontamento.Apontamento_Original.Operador.ID == apontamento.Apontamento_Original.Operador.ID &&
                    oApontamento.Apontamento_Original.Operacao_Fabril.ID == apontamento.Apontamento_Original.Operacao_Fabril.ID)
                {
                    // The first wrapper of a group stays in the list and keeps its
                    // Apontamento_Original. Later matches only add their quantity and times to it.
                    oApontamento.Quantidade += apontamento.Quantidade;
                    oApontamento.Tempo_Producao += apontamento.Tempo_Producao;
                    oApontamento.Tempo_Setup += apontamento.Tempo_Setup;
                    oApontamento.Tempo_Retrabalho += apontamento.Tempo_Retrabalho;
                    oApontamento.Tempo_Nao_Produtivo += apontamento.Tempo_Nao_Produtivo;
                    bNew = false;
                    break;
                }
            }

            if (bNew)
            {
                myProgramacao_Destino.Apontamentos.Add(apontamento);
            }
        }

        private void Adicionar_Alocacao(SplitMateriasPrima alocacao)
        {
            bool bNew = true;
            foreach (SplitMateriasPrima oMateriaPrimaAlocada in myProgramacao_Destino.Materias_Prima_Alocadas)
            {
                // Allocations merge by product key alone, even when they come from different
                // schedules or order items. The first allocation's Alocacao_Original is the one
                // kept.
                if (oMateriaPrimaAlocada.Alocacao_Original.Produto.Pkey == alocacao.Alocacao_Original.Produto.Pkey)
                {
                    oMateriaPrimaAlocada.Saldo_Alocado += alocacao.Saldo_Alocado;
                    bNew = false;
                    break;
                }
            }

            if (bNew)
            {
                myProgramacao_Destino.Materias_Prima_Alocadas.Add(alocacao);
            }
        }
    }
}
