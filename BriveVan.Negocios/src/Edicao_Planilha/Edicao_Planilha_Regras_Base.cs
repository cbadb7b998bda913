using System;
using System.Collections.Generic;

namespace BriveVan.Negocios.Edicao_Planilha
{
    /// <summary>
    /// Regras vazias. A tela sobrescreve só o que precisa.
    /// </summary>
    public abstract class Edicao_Planilha_Regras_Base : IEdicao_Planilha_Regras
    {
        /// <summary>
        /// Motivo de a célula estar travada. Vazio quando pode ser digitada.
        /// Célula travada não passa pela validação.
        /// </summary>
        public virtual string Motivo_Celula_Travada(Edicao_Planilha_Linha linha, Edicao_Planilha_Coluna coluna)
        {
            // By default every cell is editable unless its column is locked.
            return string.Empty;
        }

        /// <summary>
        /// Regra da célula editável.
        /// A célula só é criada depois de passar pela conversão para o tipo da coluna, e pelo roteiro declarativo
        /// (obrigatório, tamanho, mínimo e máximo). Nesta rotina, o valor de <see cref="Edicao_Planilha_Celula.Valor_Novo"/>
        /// já está no formato normal definido pela coluna.
        /// Com erro bloqueante, a célula não é gravada.
        /// </summary>
        public virtual System.Exception Validar_Celula(Edicao_Planilha_Celula celula, IList<Edicao_Planilha_Erro> erros)
        {
            // An exception returned here stops the whole round. A value is rejected by adding an
            // error with blocking gravity instead.
            return null;
        }

        /// <summary>
        /// Regra por linha. Só roda quando nenhuma célula da linha teve erro bloqueante.
        /// Com bloqueio, a rodada fica bloqueada.
        /// </summary>
        public virtual System.Exception Validar_Linha(Edicao_Planilha_Linha_Editada linha, IList<Edicao_Planilha_Erro> erros)
        {
            // Errors added here without a key get the row's key from the round, and a blocking one
            // keeps the batch rule from running.
            return null;
        }

        /// <summary>
        /// Regra do lote inteiro. Roda uma vez só, e só quando a rodada não tem erro bloqueante.
        /// </summary>
        public virtual System.Exception Validar_Lote(IList<Edicao_Planilha_Linha_Editada> linhas, IList<Edicao_Planilha_Erro> erros)
        {
            return null;
        }
    }
}
