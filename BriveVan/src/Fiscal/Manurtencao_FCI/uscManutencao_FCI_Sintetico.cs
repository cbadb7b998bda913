// Written from its callers (frmManutencao_FCI: built with the form, given Criar_Ribbon and Carregar when chosen;
// frmFCI_Novo, the new-sheet dialog of this folder, which waits for its Filial): the import-content sheets (FCI) of the
// logged-on branch, listed by sp_uscManutencao_FCI_Sintetico_Carregar (@Filial) with the columns clsFCI reads
// (fci__pkey, fci__prod_*, fci__valor_*, fci__conteudo_*, fci__fcie_fkey, fci__numero_controle_fci). On the ribbon:
// a new sheet (frmFCI_Novo), deleting the focused one (clsFCI.Excluir), the file of the pending sheets and the
// reading of the tax authority's return for the focused sheet's sending (Negocios.Fiscal.FCI.FCI).
using System;
using System.Data;
using System.Windows.Forms;
using CALTARIX;
using DevExpress.XtraBars.Ribbon;
using BriveVan.Componentes.Extensoes;
using BriveVan.Objetos;
using static CALTARIX.Winforms.Util;
using FCI = BriveVan.Negocios.Fiscal.FCI.FCI;

namespace BriveVan.Fiscal.Manurtencao_FCI
{
    public class uscManutencao_FCI_Sintetico : uscFiscal_Lista
    {
        protected override void Adicionar_Parametros(Stored_Procedure objSP)
        {
            objSP.Adicionar_Parametro("@Filial", SqlDbType.Char, Util.Logon.Filial_Atual.ID, false);
        }

        protected override void Criar_Botoes(RibbonPageGroup objGrupo)
        {
            objGrupo.CALTARIX_Criar_Botao_Novo().ItemClick += (s, e) =>
            {
                frmFCI_Novo objFrm = new frmFCI_Novo { Filial = Util.Logon.Filial_Atual };
                if (objFrm.ShowDialog() == DialogResult.OK) Carregar();
            };
            objGrupo.CALTARIX_Criar_Botao_Excluir().ItemClick += (s, e) => Excluir();
            Criar_Botao(objGrupo, "Gerar Arquivo", "barButtonItem_Gerar_Remessa", eIcones_ImageIndex_16_32.Exportar_TXT).ItemClick += (s, e) => Gerar_Remessa();
            Criar_Botao(objGrupo, "Processar Retorno", "barButtonItem_Processar_Retorno", eIcones_ImageIndex_16_32.Pasta_Aberta).ItemClick += (s, e) => Processar_Retorno();
        }

        private void Excluir()
        {
            if (!Linha_Selecionada()) return;
            if (Util.Mensagem.Exibir_Pergunta_Sim_Nao_Exclusao(this) == DialogResult.No) return;
            try
            {
                clsFCI objFCI = new clsFCI(Util.Sessao.Sessao_Atual, Util.Logon.String_Conexao) { ID = Convert.ToString(Pegar_Valor_Focado("fci__pkey")) };
                objFCI.Excluir();
                objFCI.Conexao.Fechar();
            }
            catch (Exception ex)
            {
                Util.Erros.Processar_Erro(ex, this);
                return;
            }
            Carregar();
        }

        private void Gerar_Remessa()
        {
            using (FolderBrowserDialog objDialogo = new FolderBrowserDialog())
            {
                if (objDialogo.ShowDialog() != DialogResult.OK) return;
                ConexaoSqlClient objConexao = new ConexaoSqlClient(Util.Logon.String_Conexao);
                Exception ex = FCI.Gerar_Remessa_Pendente(objConexao, Util.Logon.Filial_Atual, objDialogo.SelectedPath.TrimEnd('\\', '/') + System.IO.Path.DirectorySeparatorChar, out string sNome_Arquivo);
                objConexao.Fechar();
                if (ex != null) Util.Erros.Processar_Erro(ex, this);
                else if (sNome_Arquivo == string.Empty) Util.Mensagem.Exibir_Aviso("Não há fichas pendentes de envio.", this);
                else { this.CALTARIX_Exibir_Toast("Arquivo gerado: " + sNome_Arquivo); Carregar(); }
            }
        }

        private void Processar_Retorno()
        {
            if (!Linha_Selecionada()) return;
            string sEnvio = Convert.ToString(Pegar_Valor_Focado("fci__fcie_fkey"));
            if (string.IsNullOrWhiteSpace(sEnvio))
            {
                Util.Mensagem.Exibir_Aviso("A ficha selecionada ainda não foi enviada.", this);
                return;
            }
            using (OpenFileDialog objDialogo = new OpenFileDialog { Filter = "Arquivos texto (*.txt)|*.txt|Todos os arquivos (*.*)|*.*" })
            {
                if (objDialogo.ShowDialog() != DialogResult.OK) return;
                ConexaoSqlClient objConexao = new ConexaoSqlClient(Util.Logon.String_Conexao);
                Exception ex = FCI.Processar_Retorno(objConexao, new clsFCI_Envio(Util.Sessao.Sessao_Atual) { ID = sEnvio }, objDialogo.FileName);
                objConexao.Fechar();
                if (ex != null) Util.Erros.Processar_Erro(ex, this);
                else Carregar();
            }
        }
    }
}
