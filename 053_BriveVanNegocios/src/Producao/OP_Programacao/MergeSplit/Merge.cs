/*
 * Joins several pending schedulings of the POR SALDO type into one SplitProgramacao. The
 * constructor first checks every input and reads the related objects of each appointment and
 * allocation. Only after that does it store anything. It then wraps each appointment and each
 * allocated raw material in Split* objects. Two private helpers fold these into the single target,
 * so records that share a key are summed and not listed twice. The target's quantity is the sum of
 * the inputs, and its sequence label covers that whole range.
 */
using System;
using System.Collections.Generic;
using BriveVan.Objetos;
using CALTARIX.Exceptions;

namespace BriveVan.Negocios.Producao.OP_Programacao.MergeSplit
{
    public class Merge
    {
        //Propiedades
        private List<clsOrdem_Producao_Programacao> myProgramacoes_Originais;
        public List<clsOrdem_Producao_Programacao> Programacoes_Originais { get { return myProgramacoes_Originais; } }
        private SplitProgramacao myProgramacao_Destino;
        public SplitProgramacao Programacao_Destino { get { return myProgramacao_Destino; } }
        
        //Construtor
        public Merge(List<clsOrdem_Producao_Programacao> Programacoes)
        {
            foreach (clsOrdem_Producao_Programacao dr in Programacoes)
            {
                // This first loop checks every input before any field is assigned. A scheduling
                // that is not loaded raises a plain Exception. A concluded scheduling, or one of
                // the wrong type, raises MensagemInformativa_Exception.
                if (!dr.Carregado) throw new Exception("O estado de [Programacoes] é inválido");
                if (dr.Data_Conclusao != DateTime.MinValue) throw new MensagemInformativa_Exception("Somente programações pendentes podem ser unidas");
                if (dr.Tipo_Programacao != clsOrdem_Producao_Programacao.eTipo.Por_Saldo) throw new MensagemInformativa_Exception("Somente programações do tipo [POR SALDO] podem ser unidas");
                // The values read here are thrown away. All the operator, operation, equipment and
                // allocation links are reached for every input before the merge starts.
                foreach (clsApontamento ap in dr.Apontamentos)
                {
                    string s = ap.Operador.Apelido;
                    s = ap.Operacao_Fabril.Descricao;
                    s = ap.Equipamento.Nome;
                }
                foreach (clsOrdem_Producao_Alocacao Alocacao in dr.Materias_Primas_Alocadas)
                {
                    clsProduto p = Alocacao.Produto;
                    clsOrdem_Producao_Item i = Alocacao.Ordem_Producao_Item;
                    clsOrdem_Producao_Programacao prog = Alocacao.Ordem_Producao_Programacao;
                }
            }
            // Keeps the caller's list reference itself, so the getter exposes the same list the
            // caller passed in.
            myProgramacoes_Originais = Programacoes;
            myProgramacao_Destino = new SplitProgramacao();
            foreach (clsOrdem_Producao_Programacao dr in myProgramacoes_Originais)
            {
                //Apontamentos
                foreach (clsApontamento ap in dr.Apontamentos)
                {
                    SplitApontamento objApontamento = new SplitApontamento(ap);
                    objApontamento.Quantidade = ap.Quantidade;
                    objApontamento.Tempo_Producao = ap.Tempo_Producao;
                    objApontamento.Tempo_Setup = ap.Tempo_Setup;
                    objApontamento.Tempo_Retrabalho = ap.Tempo_Retrabalho;
                    objApontamento.Tempo_Nao_Produtivo = ap.Tempo_Nao_Produtivo;
                    Adicionar_Apontamento(objApontamento);
                }
                //Alocado MP
                foreach (clsOrdem_Producao_Alocacao ok in dr.Materias_Primas_Alocadas)
                {
                    SplitMateriasPrima spmat = new SplitMateriasPrima(ok);
                    spmat.Saldo_Alocado = ok.Saldo_Alocado;
                    Adicionar_Alocacao(spmat);
                }
                // Example: inputs of 30 and 20 on an order of 100 first give "1-30/100" and then
                // "1-50/100". The label is rewritten on each pass, so only the final total
                // remains. The order quantity comes from the first input. With an empty list the
                // loop never runs, and the target keeps quantity 0 and an empty sequence.
                myProgramacao_Destino.Quantidade += dr.Quantidade;
                myProgramacao_Destino.Sequencia = string.Format("1-{0}/{1}", myProgramacao_Destino.Quantidade, myProgramacoes_Originais[0].Ordem_Producao.Quantidade);
            }
        }

        //Métodos
        #region Metodos Privados
        private void Adicionar_Apontamento(SplitApontamento apontamento)
        {
            // True means no match has been found yet. A match sets it to false, so the wrapper is
            // added only when it matches nothing.
            bool recordExists = true;
            foreach (SplitApontamento subTab in myProgramacao_Destino.Apontamentos)
            {
                // Dates are compared as yyyy-MM-dd text, so the time of day is ignored. Example:
                // appointments at 08:00 and 14:00 on the same day, with the same equipment,
                // operator and operation, become one entry with their quantities and the four
                // times summed.
                if (subTab.Apontamento_Original.Data_Apotamento.ToString("yyyy-MM-dd") == apontamento.Apontamento_Original.Data_Apotamento.ToString("yyyy-MM-dd") && subTab.Apontamento_Original.Equipamento.ID == apontamento.Apontamento_Original.Equipamento.ID && subTab.Apontamento_Original.Operador.ID == apontamento.Apontamento_Original.Operador.ID && subTab.Apontamento_Original.Operacao_Fabril.ID == apontamento.Apontamento_Original.Operacao_Fabril.ID)
                {
                    subTab.Quantidade = subTab.Quantidade + apontamento.Quantidade;
                    subTab.Tempo_Producao = subTab.Tempo_Producao + apontamento.Tempo_Producao;
                    subTab.Tempo_Setup = subTab.Tempo_Setup + apontamento.Tempo_Setup;
                    subTab.Tempo_Retrabalho = subTab.Tempo_Retrabalho + apontamento.Tempo_Retrabalho;
                    subTab.Tempo_Nao_Produtivo = subTab.Tempo_Nao_Produtivo + apontamento.Tempo_Nao_Produtivo;
                    recordExists = false;
                    break;
                }
            }
            // The added wrapper becomes the total that later matching appointments are added into.
            if (recordExists) myProgramacao_Destino.Apontamentos.Add(apontamento);
        }
        private void Adicionar_Alocacao(SplitMateriasPrima alocacao)
        {
            bool recordExists = true;
            foreach (SplitMateriasPrima subTab in myProgramacao_Destino.Materias_Prima_Alocadas)
            {
                // Matches on product ID only. Allocations of the same product from different items
                // or schedulings collapse into one, so 5 and 3 become 8.
                if (subTab.Alocacao_Original.Produto.ID == alocacao.Alocacao_Original.Produto.ID)
                {
                    subTab.Saldo_Alocado = subTab.Saldo_Alocado + alocacao.Saldo_Alocado;
                    recordExists = false;
                    break;
                }
            }
            if (recordExists) myProgramacao_Destino.Materias_Prima_Alocadas.Add(alocacao);
        }
        #endregion
    }
}
