using System;
using BriveVan.Objetos;

namespace BriveVan.Cadastros.Financeiro.Manutencao_Tipo_Movimento_Financeiro
{
    // Written from its caller: Financeiro/Desconto_Titulo/frmRecompra_Desconto registers the reversal
    // movement of a repurchase on the spot, then lists the movements that settle, reverse, move the bank,
    // give no credit and add to the net value, and selects the new one by ID.
    public partial class frmTipo_Movimento_Financeiro
    {
        /// <summary>
        /// Starts a new movement filled as a bank reversal of a settlement, named sNome; the user still
        /// reviews and saves it.
        /// </summary>
        public void Carregar_Modelo_Estorno_Banco(String sNome)
        {
            ID = String.Empty;

            Carregar();

            clsTipo_Movimento_Financeiro objTipo = myCadastro.Tipo;

            objTipo.Nome = sNome;
            objTipo.Movimento_Quitacao = true;
            objTipo.Movimento_Estorno = true;
            objTipo.Movimento_Gera_Banco = true;
            objTipo.Movimento_Credito = false;
            objTipo.Flag_Valor_Liquido = clsTipo_Movimento_Financeiro.eMovimento_Financeiro_Flag.Soma;

            Escrever_Tela();
        }
    }
}
