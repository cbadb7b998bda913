/*
 * Divides one pending scheduling into several SplitProgramacao targets that the caller builds step
 * by step. The constructor checks that the scheduling is loaded and not concluded, then starts an
 * empty target list. Unlike the merge, it does not check the scheduling type. The caller adds or
 * removes targets, which relabels every sequence. After editing quantities, the caller runs
 * Calcular_Sequencias again. It then imports the original appointments and raw-material
 * allocations into a target, scaled by a proportion factor. The three helper classes at the end
 * are the editable wrappers that both Split and Merge use. Each keeps a reference to its original
 * record.
 */
using System;
using System.Collections.Generic;
using BriveVan.Objetos;
using CALTARIX.Exceptions;


namespace BriveVan.Negocios.Producao.OP_Programacao.MergeSplit
{
    public class Split
    {
        //Propiedades
        private clsOrdem_Producao_Programacao myProgramacao_Original;
        private List<SplitProgramacao> myProgramacoes_Destino;
        public clsOrdem_Producao_Programacao Programacao_Original { get { return myProgramacao_Original; } }
        public List<SplitProgramacao> Programacoes_Destino
        {
            get
            {
                return myProgramacoes_Destino;
            }
        }

        //Construtor
        public Split(clsOrdem_Producao_Programacao objProgramacaoOriginal)
        {
            if (!objProgramacaoOriginal.Carregado) throw new Exception("O estado de [objProgramacaoOriginal] é inválido");
            if (objProgramacaoOriginal.Data_Conclusao != DateTime.MinValue) throw new MensagemInformativa_Exception("Somente programações pendentes podem ser divididas");
            myProgramacao_Original = objProgramacaoOriginal;
            clsOrdem_Producao op = myProgramacao_Original.Ordem_Producao;
            foreach (clsApontamento ap in myProgramacao_Original.Apontamentos)
            {
                string s = ap.Operador.Apelido;
                s = ap.Operacao_Fabril.Descricao;
                s = ap.Equipamento.Nome;
            }
            myProgramacoes_Destino = new List<SplitProgramacao>();
        }

        //Métodos
        public void Adicionar_Programacao()
        {
            // A new target starts with quantity 0 and is labelled at once by the recalculation.
            SplitProgramacao objProgramacao = new SplitProgramacao();
            objProgramacao.Quantidade = 0D;
            objProgramacao.Sequencia = string.Empty;
            myProgramacoes_Destino.Add(objProgramacao);
            Calcular_Sequencias();
        }
        public void Remover_Programacao(int Index)
        {
            // An index out of range makes RemoveAt throw ArgumentOutOfRangeException. After a
            // removal, the labels of the targets that followed are shifted down.
            myProgramacoes_Destino.RemoveAt(Index);
            Calcular_Sequencias();
        }
        public void Importar_Apontamentos(int Index, double dFator_Proporcao)
        {
            // Clearing first makes a second import replace the target's list and not append to it.
            // Each call rebuilds the list from every appointment of the original.
            myProgramacoes_Destino[Index].Apontamentos.Clear();
            foreach (clsApontamento ap in myProgramacao_Original.Apontamentos)
            {
                SplitApontamento objApontamento = new SplitApontamento(ap);
                // The factor is applied unchecked to the quantity and all four times. Example:
                // with a factor of 0.4, quantity 50 and production time 10 become 20 and 4.
                // Nothing here checks that the factors used across the targets add up to 1.
                objApontamento.Quantidade = ap.Quantidade * dFator_Proporcao;
                objApontamento.Tempo_Retrabalho = ap.Tempo_Retrabalho * dFator_Proporcao;
                objApontamento.Tempo_Producao = ap.Tempo_Producao * dFator_Proporcao;
                objApontamento.Tempo_Setup = ap.Tempo_Setup * dFator_Proporcao;
                objApontamento.Tempo_Nao_Produtivo = ap.Tempo_Nao_Produtivo * dFator_Proporcao;
                myProgramacoes_Destino[Index].Apontamentos.Add(objApontamento);
            }
        }
        public void Importar_Materias_Primas_Alocadas(int Index, double dFator_Proporcao)
        {
            myProgramacoes_Destino[Index].Materias_Prima_Alocadas.Clear();
            foreach (clsOrdem_Producao_Alocacao Aloc in myProgramacao_Original.Materias_Primas_Alocadas)
            {
                SplitMateriasPrima objMateriaPrima = new SplitMateriasPrima(Aloc);
                // This scales the allocated balance the same way. An original balance of 12 with a
                // factor of 0.25 gives 3.
                objMateriaPrima.Saldo_Alocado = Aloc.Saldo_Alocado * dFator_Proporcao;
                myProgramacoes_Destino[Index].Materias_Prima_Alocadas.Add(objMateriaPrima);
            }
        }
        /// <summary>
        /// Labels each target with its cumulative range of the order quantity. Example: an order of
        /// 100 with targets of 30 and 20 gives "1-30/100" and "31-50/100". A target of 0 in first
        /// place gives "1-0/100" and leaves the next start at 1. Quantities are doubles in the
        /// default format, so fractions show up in the labels.
        /// </summary>
        public void Calcular_Sequencias()
        {
            double iSequencia_Inicial = 1;
            double iAcumulador_Quantidade = 0;
            foreach (SplitProgramacao objProgramacao in myProgramacoes_Destino)
            {
                objProgramacao.Sequencia = string.Format("{0}-{1}/{2}", iSequencia_Inicial, objProgramacao.Quantidade + iAcumulador_Quantidade, myProgramacao_Original.Ordem_Producao.Quantidade);
                iSequencia_Inicial = iAcumulador_Quantidade + objProgramacao.Quantidade + 1;
                iAcumulador_Quantidade += objProgramacao.Quantidade;
            }
        }
    }

    public class SplitProgramacao
    {
        public int Index;
        /// <summary>
        /// Each target owns its two lists. They are created here and exposed only through getters,
        /// so callers change them in place.
        /// </summary>
        private List<SplitApontamento> myApontamentos = new List<SplitApontamento>();
        private List<SplitMateriasPrima> myMateriasPrima = new List<SplitMateriasPrima>();
        public double Quantidade { get; set; } = 0D;
        public string Sequencia { get; set; } = string.Empty;
        public List<SplitApontamento> Apontamentos { get { return myApontamentos; } }
        public List<SplitMateriasPrima> Materias_Prima_Alocadas { get { return myMateriasPrima; } }
    }

    public class SplitApontamento
    {
        private clsApontamento myApontamento_Original;
        public clsApontamento Apontamento_Original { get { return myApontamento_Original; } }
        /// <summary>
        /// These pass-through properties read the original appointment on every access. A missing
        /// operator, operation or equipment throws NullReferenceException when the property is
        /// read.
        /// </summary>
        public DateTime Data_Apontamento { get { return myApontamento_Original.Data_Apotamento; } }
        public string Operador { get { return myApontamento_Original.Operador.Apelido; } }
        public string Atividade { get { return myApontamento_Original.Operacao_Fabril.Descricao; } }
        public string Equipamento { get { return myApontamento_Original.Equipamento.Nome; } }
        /// <summary>
        /// The editable copies start at zero. The Merge or Split code that creates the wrapper
        /// fills them in.
        /// </summary>
        public double Quantidade { get; set; } = 0D;
        public double Tempo_Retrabalho { get; set; } = 0D;
        public double Tempo_Producao { get; set; } = 0D;
        public double Tempo_Setup { get; set; } = 0D;
        public double Tempo_Nao_Produtivo { get; set; } = 0D;
        
        public SplitApontamento(clsApontamento apontamento_original)
        {
            myApontamento_Original = apontamento_original;
            // Reads the product of the original appointment and discards the value.
            clsProduto p = myApontamento_Original.Produto;
        }
    }

    public class SplitMateriasPrima
    {
        private clsOrdem_Producao_Alocacao myAlocacao_Original;
        public clsOrdem_Producao_Alocacao Alocacao_Original { get { return myAlocacao_Original; } }
        public double Saldo_Alocado { get; set; } = 0D;
        
        public SplitMateriasPrima(clsOrdem_Producao_Alocacao alocacao_original)
        {
            myAlocacao_Original = alocacao_original;
            // Reads the product, scheduling and item of the original allocation, then discards
            // them.
            clsProduto p = myAlocacao_Original.Produto;
            clsOrdem_Producao_Programacao prog = myAlocacao_Original.Ordem_Producao_Programacao;
            clsOrdem_Producao_Item i = myAlocacao_Original.Ordem_Producao_Item;
        }
    }

}
