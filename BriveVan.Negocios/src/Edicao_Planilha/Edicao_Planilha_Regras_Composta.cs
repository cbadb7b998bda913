using System;
using System.Collections.Generic;

namespace BriveVan.Negocios.Edicao_Planilha
{
    /// <summary>
    /// Duas ou mais regras em um só, quando a tela tem regra de célula, de linha e de lote ao mesmo tempo.
    /// O motivo de travamento é o primeiro que vier com texto, na ordem em que foi passado.
    /// </summary>
    public class Edicao_Planilha_Regras_Composta : IEdicao_Planilha_Regras
    {
        /// <summary>
        /// Null rules are dropped by the constructor. With none left, every cell is editable and
        /// every check passes.
        /// </summary>
        private readonly List<IEdicao_Planilha_Regras> myRegras = new List<IEdicao_Planilha_Regras>();

        /// <summary>Regras, na ordem em que vão rodar.</summary>
        public Edicao_Planilha_Regras_Composta(params IEdicao_Planilha_Regras[] regras)
        {
            if (regras != null)
            {
                foreach (IEdicao_Planilha_Regras tRegra in regras)
                {
                    if (tRegra != null)
                    {
                        this.myRegras.Add(tRegra);
                    }
                }
            }
        }

        /// <summary>Quantidade de regras dentro da composta.</summary>
        public int Quantidade
        {
            get { return this.myRegras.Count; }
        }

        /// <summary>Primeiro motivo de célula travada, na ordem das regras.</summary>
        public string Motivo_Celula_Travada(Edicao_Planilha_Linha linha, Edicao_Planilha_Coluna coluna)
        {
            foreach (IEdicao_Planilha_Regras tRegra in this.myRegras)
            {
                string sMotivo = tRegra.Motivo_Celula_Travada(linha, coluna);
                // A reason made only of spaces is skipped, and the next rule is asked.
                if (!string.IsNullOrWhiteSpace(sMotivo))
                {
                    return sMotivo;
                }
            }
            return string.Empty;
        }

        /// <summary>
        /// Células de cada regra passam pela célula já normalizada pelo roteiro declarativo.
        /// A cadeia para na primeira regra que gera erro bloqueante. As seguintes nem rodam.
        /// </summary>
        public System.Exception Validar_Celula(Edicao_Planilha_Celula celula, IList<Edicao_Planilha_Erro> erros)
        {
            foreach (IEdicao_Planilha_Regras tRegra in this.myRegras)
            {
                // Only the errors this rule added decide whether the chain stops. Warnings do not
                // stop it.
                int iErros_Antes = erros.Count;
                System.Exception obj = tRegra.Validar_Celula(celula, erros);
                // An exception from any rule is returned at once and the later rules do not run.
                // Row and batch rules behave the same way.
                if (obj != null)
                {
                    return obj;
                }

                for (int i = iErros_Antes; i < erros.Count; i++)
                {
                    if (erros[i] != null && erros[i].Bloqueia)
                    {
                        return null;
                    }
                }
            }
            return null;
        }

        /// <summary>Todas as regras da linha, na ordem em que vão rodar.</summary>
        public System.Exception Validar_Linha(Edicao_Planilha_Linha_Editada linha, IList<Edicao_Planilha_Erro> erros)
        {
            foreach (IEdicao_Planilha_Regras tRegra in this.myRegras)
            {
                // Unlike the cell chain, every row and batch rule runs, even after one of them
                // adds a blocking error.
                System.Exception obj = tRegra.Validar_Linha(linha, erros);
                if (obj != null)
                {
                    return obj;
                }
            }
            return null;
        }

        /// <summary>Todas as regras do lote, na ordem em que vão rodar.</summary>
        public System.Exception Validar_Lote(IList<Edicao_Planilha_Linha_Editada> linhas, IList<Edicao_Planilha_Erro> erros)
        {
            foreach (IEdicao_Planilha_Regras tRegra in this.myRegras)
            {
                System.Exception obj = tRegra.Validar_Lote(linhas, erros);
                if (obj != null)
                {
                    return obj;
                }
            }
            return null;
        }
    }
}
