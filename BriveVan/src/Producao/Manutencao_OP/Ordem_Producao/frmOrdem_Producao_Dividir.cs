using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using BriveVan.Componentes.CALTARIXErro;
using BriveVan.Componentes.Extensoes;
using BriveVan.Objetos;
using BriveVan.Producao.Manutencao_OP.Mapa;
using NegOrdem_Producao = BriveVan.Negocios.Producao.OP.Ordem_Producao;
using NegOrdem_Producao_Mapa = BriveVan.Negocios.Producao.OP.Ordem_Producao_Mapa;

namespace BriveVan.Producao.Manutencao_OP.Ordem_Producao
{
    public partial class frmOrdem_Producao_Dividir : DevExpress.XtraEditors.XtraForm
    {
        private NegOrdem_Producao myOrdem_Producao;

        // 2026-01-16: quantidade de posições no mapa da OP de origem. 0 = não é OP de mapa.
        private int myPosicoes_Mapa = 0;

        // 2026-01-29: posições escolhidas no mapa para a OP de destino (vazia = nenhuma selecionada).
        private List<frmMapa_Browse.Posicao> myPosicoes_Selecionadas = new List<frmMapa_Browse.Posicao>();

        public frmOrdem_Producao_Dividir()
        {
            InitializeComponent();
            Inicializar_Componentes();
        }
        private void Inicializar_Componentes()
        {
            // The save-and-close button calls Salvar, which closes the form itself when the split
            // has run.
            this.CALTARIX_Ajustar_Tela_Alreraa_Botao_2_Imagem_16(ExtXtraForm.eTP_Conf.Salvar, () => this.Salvar());
            textEdit_Quantidade.CALTARIX_Ajustar_Campo_Numerico(true, "#,###,###,##0.00");

            simpleButton_Mapa.Click += (s, e) =>
            {
                Selecionar_Posicoes_Mapa();
            };

            textEdit_Quantidade.EditValueChanged += (s, e) =>
            {
                // Any change to the quantity throws away the chosen positions. They were picked
                // for the previous quantity, and the origin programming was rebuilt for it.
                Limpar_Selecao_Mapa();
            };
        }

        /// <summary>
        /// Inicializa a tela com os dados da Ordem de Produção e dispara a carga.
        /// </summary>
        public void Carregar(clsOrdem_Producao objOP)
        {
            myOrdem_Producao = new NegOrdem_Producao(objOP);

            Exception myErro = myOrdem_Producao.Carregar();
            if (myErro != null)
            {
                caltarixErro myErros = new caltarixErro();
                myErros.CALTARIX_Processar_Erro(myErro, this);
                // If loading fails, the map check never runs, so myPosicoes_Mapa stays 0 and the
                // map button does nothing.
                return;
            }

            // 2026-01-16: se a OP tem mapa de unidades, mostrar a opção de escolher as
            // posições (slots) que irão para a OP de destino.
            Ajustar_Tela_Mapa();
        }

        /// <summary>
        /// Verifica (via repositório) se a OP tem mapa de unidades e ajusta a tela.
        /// </summary>
        private void Ajustar_Tela_Mapa()
        {
            myPosicoes_Mapa = 0;

            Exception myErro = NegOrdem_Producao_Mapa.Pegar_Quantidade_Aberta(myOrdem_Producao.Cabecalho.Ordem_Producao.ID, out myPosicoes_Mapa);
            if (myErro != null)
            {
                Util.Erros.Processar_Erro(myErro);
                return;
            }

            // Zero open positions means the OP has no map. The button and its status label are
            // then hidden.
            bool myOP_Tem_Mapa = (myPosicoes_Mapa > 0);
            layoutControlItem_Mapa.Visibility = myOP_Tem_Mapa ? DevExpress.XtraLayout.Utils.LayoutVisibility.Always : DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
            layoutControlItem_Mapa_Situacao.Visibility = myOP_Tem_Mapa ? DevExpress.XtraLayout.Utils.LayoutVisibility.Always : DevExpress.XtraLayout.Utils.LayoutVisibility.Never;

            Atualizar_Situacao_Mapa();
        }

        /// <summary>
        /// Abre a tela do mapa de unidades para o usuário informar quais posições (slots) da OP de origem
        /// vão para a OP de destino. A quantidade de destino fixa quanto o usuário pode escolher.
        /// </summary>
        private void Selecionar_Posicoes_Mapa()
        {
            if (myPosicoes_Mapa <= 0)
            {
                return;
            }

            // 2026-01-16: como cada unidade ocupa uma posição do mapa, a quantidade de destino fixa
            // quantas posições terão de ser escolhidas. A origem só fica com o resto.
            decimal myQuantidade_Destino;
            if (!Pegar_Quantidade_Destino(out myQuantidade_Destino))
            {
                return;
            }

            // Each unit takes one map position, so a value like 2.5 is rejected here.
            if (Math.Truncate(myQuantidade_Destino) != myQuantidade_Destino)
            {
                Util.Mensagem.Exibir_Aviso("Esta OP tem mapa de unidades, então a quantidade da OP de destino precisa ser inteira. Informado: " + myQuantidade_Destino + ".");
                return;
            }

            // The destination must leave something on the origin. For example, an origin quantity
            // of 10 allows 1 to 9; 10 would empty the origin.
            if (myQuantidade_Destino <= 0 || myQuantidade_Destino >= myOrdem_Producao.Cabecalho.Ordem_Producao.Quantidade)
            {
                Util.Mensagem.Exibir_Aviso("A quantidade da OP de destino precisa ficar entre 1 e " + (myOrdem_Producao.Cabecalho.Ordem_Producao.Quantidade - 1) + ", " +
                                           "para que sobre quantidade na OP de origem.");
                return;
            }

            // 2026-03-06: recria a programação da OP de origem para a quantidade de destino informada.
            Exception myErro_Programacao = myOrdem_Producao.Divisao_Recria_Programacao_Origem(myQuantidade_Destino, out bool myOrigem_Programada);
            if (myErro_Programacao != null)
            {
                Util.Erros.Processar_Erro(myErro_Programacao);
                return;
            }

            // The conversion cannot lose anything, because the value has already passed the
            // integer check and the range check.
            frmMapa_Browse myTela = new frmMapa_Browse(myOrdem_Producao.Cabecalho.Ordem_Producao.ID, int.MinValue, Convert.ToInt32(myQuantidade_Destino), myOrigem_Programada);
            if (myTela.ShowDialog() != DialogResult.OK)
            {
                return;
            }

            // The whole list is replaced. Closing the map without OK keeps the previous selection.
            myPosicoes_Selecionadas = myTela.Posicoes_Selecionadas;
            Atualizar_Situacao_Mapa();
        }

        /// <summary>
        /// Limpa a seleção do mapa (e da situação na tela) quando a quantidade de destino é alterada.
        /// </summary>
        private void Limpar_Selecao_Mapa()
        {
            if (myPosicoes_Selecionadas.Count == 0)
            {
                return;
            }

            myPosicoes_Selecionadas = new List<frmMapa_Browse.Posicao>();
            Atualizar_Situacao_Mapa();
        }

        /// <summary>
        /// Atualiza o campo informativo mostrando se há posições selecionadas no mapa.
        /// </summary>
        private void Atualizar_Situacao_Mapa()
        {
            // With no map the label is left blank rather than showing a count of zero.
            if (myPosicoes_Mapa <= 0)
            {
                labelControl_Mapa.Text = string.Empty;
                return;
            }

            if (myPosicoes_Selecionadas.Count == 0)
            {
                labelControl_Mapa.Text = "Mapa com " + myPosicoes_Mapa + " posição(ões). Nenhuma selecionada.";
                return;
            }

            // At most eight sequence numbers are listed. If more are selected, ", ..." is added;
            // for example, 12 selections show eight numbers followed by ", ...".
            string myNumeros = string.Join(", ", myPosicoes_Selecionadas.Take(8).Select(posicao => posicao.Sequencia.ToString()));
            if (myPosicoes_Selecionadas.Count > 8)
            {
                myNumeros += ", ...";
            }

            labelControl_Mapa.Text = myPosicoes_Selecionadas.Count + " posição(ões) para a nova OP: " + myNumeros;
        }

        /// <summary>
        /// Pega a quantidade informada para a OP de destino.
        /// </summary>
        private bool Pegar_Quantidade_Destino(out decimal dQuantidade_Destino)
        {
            dQuantidade_Destino = 0;
            // A null value, DBNull or blank text all count as no quantity entered.
            if ((textEdit_Quantidade.EditValue == null) || (textEdit_Quantidade.EditValue == DBNull.Value) || (string.IsNullOrWhiteSpace(textEdit_Quantidade.EditValue.ToString())))
            {
                Util.Mensagem.Exibir_Aviso("Informe a quantidade da OP de destino.");
                return false;
            }

            dQuantidade_Destino = Convert.ToDecimal(textEdit_Quantidade.EditValue);
            return true;
        }

        /// <summary>
        /// Processo de divisão da Ordem de Produção.
        /// </summary>
        private void Salvar()
        {
            // 2026-01-16: pega a quantidade informada para a OP de destino.
            decimal myQuantidade_Destino;
            if (!Pegar_Quantidade_Destino(out myQuantidade_Destino))
            {
                return;
            }

            // 2026-01-29: se a OP tem mapa de unidades, exige que o usuário tenha escolhido no mapa
            // exatamente as posições que irão para a OP de destino (a quantidade de destino fixa quantas).
            if ((myPosicoes_Mapa > 0) && (myPosicoes_Selecionadas.Count != Convert.ToInt32(Math.Truncate(myQuantidade_Destino))))
            {
                Util.Mensagem.Exibir_Aviso("Esta OP tem mapa de unidades. Selecione no mapa exatamente as posições que vão para a OP de destino " +
                                           "antes de dividir — são necessárias " + Math.Truncate(myQuantidade_Destino) + " e há " + myPosicoes_Selecionadas.Count + " selecionada(s).");
                return;
            }

            // 2026-01-16: pergunta para o usuário se deseja realmente dividir a OP.
            if (Util.Mensagem.Exibir_Pergunta_Sim_Nao("Confirma divisão da Ordem de Produção?") == DialogResult.No)
            {
                return;
            }

            // 2026-01-16: inicia a divisão da ordem de produção.
            Util.Trabalho.Iniciar(true);

            NegOrdem_Producao.Dividir_Ordem_Producao_Param myDividir_Param = new NegOrdem_Producao.Dividir_Ordem_Producao_Param
            {
                Quantidade_Destino = myQuantidade_Destino,
                Programar_OP_Destino = checkEdit_Gerar_Programacao.Checked,
                Gerar_Rota_OP_Destino = false,

                // 2026-01-29: posições do mapa escolhidas pelo usuário (vazia se a OP não tem mapa).
                Posicoes_Mapa = myPosicoes_Selecionadas.Select(posicao => posicao.Pomap_ID).ToList()
            };

            Exception myErro = myOrdem_Producao.Dividir_Ordem_Producao(myDividir_Param);
            if (myErro != null)
            {
                Util.Trabalho.Descansar();
                Util.Erros.Processar_Erro(myErro);

                // 2026-01-09: fecha a tela sem retornar valor, para que não continue as rotinas.
                this.DialogResult = DialogResult.Cancel;
                this.Close();
            }
            else
            {
                this.DialogResult = DialogResult.OK;
                this.Close();
            }
            Util.Trabalho.Descansar();
        }
    }
}
