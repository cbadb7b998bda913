// Written from its caller: frmNF_Propria_Inclusao docks it in its "Itens" tab (shown once branch, series, movement type
// and recipient are all chosen) and hands it each of them as the Geral tab changes (OnFilialMudou, OnSerieMudou,
// OnTipoMovimentoMudou, OnDestinatarioMudou). The items of a note being typed in are the business class
// Nota_Fiscal_Propria_Inclusao (Negocios), which the inclusion form beside it (frmNota_Fiscal_Propria_Inclusao) keeps in
// memory and whose item grid is the built uscNota_Fiscal_Propria_Inclusao_Itens: this tab holds such a note, opens it
// for the branch (Novo), carries the series, movement type (Pkey) and recipient (its ID, customer or supplier) into its
// header (Alterar_Cabecalho) and docks that item grid over it.
using System;
using System.Windows.Forms;
using CALTARIX;
using DevExpress.XtraEditors;
using BriveVan.Negocios.Faturamento;
using BriveVan.Objetos;

namespace BriveVan.Faturamento.Manutencao_Notas.Nota_Fiscal_Propria.Inclusao
{
    public class uscNF_Propria_Inclusao_Itens : XtraUserControl
    {
        private readonly uscNota_Fiscal_Propria_Inclusao_Itens myUscItens = new uscNota_Fiscal_Propria_Inclusao_Itens { Dock = DockStyle.Fill };
        private ConexaoSqlClient myConexao;
        private Nota_Fiscal_Propria_Inclusao myNota;
        private clsSerie_Fiscal mySerie;
        private clsTipo_Movimento myTipo_Movimento;
        private frmNF_Propria_Inclusao.clsDestinatario myDestinatario;

        public uscNF_Propria_Inclusao_Itens()
        {
            Controls.Add(myUscItens);
            myUscItens.Bloquear(true);
        }

        /// <summary>
        /// A new branch opens a new note (its items start empty) and the header chosen so far is carried into it; with no
        /// branch the grid is locked.
        /// </summary>
        public void OnFilialMudou(clsFilial objFilial)
        {
            if (objFilial == null)
            {
                myUscItens.Bloquear(true);
                return;
            }
            try
            {
                if (myConexao == null) myConexao = new ConexaoSqlClient(Util.Logon.String_Conexao);
                Nota_Fiscal_Propria_Inclusao objNota = new Nota_Fiscal_Propria_Inclusao(Util.Sessao.Sessao_Atual, myConexao);
                Exception objErro = objNota.Novo(objFilial.ID);
                if (objErro != null) throw objErro;
                myNota = objNota;
                Aplicar_Cabecalho();
                myUscItens.Carregar(myNota);
                myUscItens.Bloquear(false);
            }
            catch (Exception ex)
            {
                Util.Erros.Processar_Erro(ex, this);
            }
        }

        public void OnSerieMudou(clsSerie_Fiscal objSerie)
        {
            mySerie = objSerie;
            Aplicar_Cabecalho();
        }

        public void OnTipoMovimentoMudou(clsTipo_Movimento objTipo_Movimento)
        {
            myTipo_Movimento = objTipo_Movimento;
            Aplicar_Cabecalho();
        }

        public void OnDestinatarioMudou(frmNF_Propria_Inclusao.clsDestinatario objDestinatario)
        {
            myDestinatario = objDestinatario;
            Aplicar_Cabecalho();
        }

        /// <summary>Writes what the Geral tab chose into the note's header, once the note is open.</summary>
        private void Aplicar_Cabecalho()
        {
            if (myNota == null) return;
            Exception objErro = myNota.Alterar_Cabecalho(c =>
            {
                c.Serie = mySerie?.ID ?? string.Empty;
                c.Tipo_Movimento = myTipo_Movimento?.Pkey ?? string.Empty;
                c.Destinatario_Tipo = myDestinatario != null && myDestinatario.Eh_Fornecedor ? Nota_Fiscal_Propria_Inclusao.eDestinatario_Tipo.Fornecedor : Nota_Fiscal_Propria_Inclusao.eDestinatario_Tipo.Cliente;
                c.Destinatario = myDestinatario == null ? string.Empty : myDestinatario.Eh_Cliente ? myDestinatario.Cliente.ID : myDestinatario.Fornecedor?.ID ?? string.Empty;
            });
            if (objErro != null) Util.Erros.Processar_Erro(objErro, this);
            else myUscItens.Recarregar();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && myConexao != null && myConexao.Estado_Conexao == System.Data.ConnectionState.Open) myConexao.Fechar();
            base.Dispose(disposing);
        }
    }
}
