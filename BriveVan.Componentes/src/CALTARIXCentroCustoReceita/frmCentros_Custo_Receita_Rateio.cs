/*
 * Lets the user split a total of 100% among cost/revenue centres and keeps the result in a list
 * that the grid shows and the caller reads back. The caller sets the amount being split and passes
 * earlier entries through CALTARIX_Carregar before showing the form, and the grid is filled on
 * Shown. Adding goes through Validar, which checks the chosen centre, the share range and the new
 * total, and may replace an existing entry for the same centre. Remove, load profile and add then
 * rebind the grid and recompute the total, and Limpar pre-fills the share still missing. Save
 * closes with OK only when the shares round to exactly 100%.
 */
using CALTARIX;
using CALTARIX.Exceptions;
using CALTARIX.Funcoes;
using CALTARIX.Resources;
using BriveVan.Componentes.CALTARIXFormularios;
using BriveVan.Componentes.Extensoes;
using BriveVan.Global;
using BriveVan.Objetos;
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using static DevExpress.XtraEditors.Mask.MaskSettings;

namespace BriveVan.Componentes.CALTARIXCentroCustoReceita
{
    public partial class frmCentros_Custo_Receita_Rateio : DevExpress.XtraEditors.XtraForm
    {
        /// <summary>
        /// Write-only amount being split. While it stays at its default of 0, the share and value
        /// boxes are not linked, because both KeyUp handlers check for a positive amount.
        /// </summary>
        public decimal CALTARIX_Valor_Rateado
        {
            set { myValor_Rateado = value; }
        }

        /// <summary>
        /// Returns the form's own list instance, so after the form closes with OK the caller reads
        /// the entries edited here.
        /// </summary>
        public List<clsCentro_Custo_Receita_Rateio> CALTARIX_Centros_Custo_Receita_Rateio
        {
            get { return myCentros_Custo_Rateio; }
        }

        /// <summary>
        /// The grid is bound to this same instance by Atualizar_Grid, so every add or remove acts
        /// on what is displayed.
        /// </summary>
        private List<clsCentro_Custo_Receita_Rateio> myCentros_Custo_Rateio = new List<clsCentro_Custo_Receita_Rateio>();
        private decimal myValor_Rateado = 0;

        public frmCentros_Custo_Receita_Rateio()
        {
            InitializeComponent();

            Inicializar_Componentes();

            // The grid is filled on Shown so that entries passed in through CALTARIX_Carregar
            // after construction are displayed.
            this.Shown += (s, e) =>
            {
                Atualizar_Grid();
            };

            this.simpleButton_Fechar.Click += simpleButton_Fechar_Click;
            this.simpleButton_Procurar.Click += simpleButton_Procurar_Click;
            this.simpleButton_Adicionar.Click += simpleButton_Adicionar_Click;
            this.simpleButton_Remover.Click += simpleButton_Remover_Click;
            this.simpleButton_Salvar.Click += simpleButton_Salvar_Click;
            this.simpleButton_Carregar_Perfil.Click += simpleButton_Carregar_Perfil_Click;
            // Share to value: with an amount of 200 and a share of 25, the value becomes 200 * 25
            // / 100 = 50. The reverse handler below turns 50 back into 50 / 200 * 100 = 25; the
            // positive-amount check keeps it from dividing by zero.
            this.textEditNumero_Participacao.KeyUp += (s, e) =>
            {
                if (this.myValor_Rateado > 0) this.caltarixTextEditNumero_Valor.Valor = this.myValor_Rateado * Convert.ToDecimal(this.textEditNumero_Participacao.EditValue) / 100.0m;
            };
            this.caltarixTextEditNumero_Valor.KeyUp += (s, e) =>
            {
                if (this.myValor_Rateado > 0) this.textEditNumero_Participacao.EditValue = (this.caltarixTextEditNumero_Valor.Valor / this.myValor_Rateado) * 100.0m;
            };
        }

        /// <summary>
        /// Clears the list and copies in the given entries without refreshing the grid; the Shown
        /// handler does that. A null list makes the foreach throw.
        /// </summary>
        public void CALTARIX_Carregar(List<clsCentro_Custo_Receita_Rateio> objCentros_Custo_Receita_Rateio)
        {
            this.myCentros_Custo_Rateio.Clear();
            foreach (clsCentro_Custo_Receita_Rateio Centro_Rateio in objCentros_Custo_Receita_Rateio)
                this.myCentros_Custo_Rateio.Add(Centro_Rateio);
        }

        #region Eventos

        /// <summary>
        /// Opens the profile picker. On OK it loads the chosen profile from the database and builds
        /// one entry per profile item from its centre and percentage.
        /// </summary>
        private void simpleButton_Carregar_Perfil_Click(object sender, EventArgs e)
        {
            frmCentros_Custo_Receita_Rateio_Perfil frm = new frmCentros_Custo_Receita_Rateio_Perfil();
            frm.ShowDialog();

            if (frm.DialogResult == DialogResult.OK)
            {
                GlobalUtil.Trabalho.Iniciar(true);

                clsCentro_Custo_Receita_Perfil Perfil = new clsCentro_Custo_Receita_Perfil(GlobalUtil.Sessao.Sessao_Atual, GlobalUtil.Logon.String_Conexao);
                Perfil.ID = frm.Perfil.ID;
                Perfil.Carregar();

                // The current entries are discarded rather than merged with the profile's.
                this.myCentros_Custo_Rateio.Clear();
                foreach (clsCentro_Custo_Receita_Perfil_Item item in Perfil.Itens)
                {
                    clsCentro_Custo_Receita_Rateio rateio = new clsCentro_Custo_Receita_Rateio();
                    rateio.Centro_Custo_Receita = item.Centro_Custo_Receita;
                    rateio.Percentual_Rateio = item.Percentual;

                    this.myCentros_Custo_Rateio.Add(rateio);
                }

                Atualizar_Grid();

                GlobalUtil.Trabalho.Descansar();

            }

            frm.Close();
            frm = null;

        }

        /// <summary>
        /// Recomputes the total on save instead of trusting the text box, and only an exact 100
        /// keeps the form open with OK.
        /// </summary>
        private void simpleButton_Salvar_Click(object sender, EventArgs e)
        {
            decimal _Total_Distribuido;

            Atualizar_Total_Distribuido(out _Total_Distribuido);
            // This compares the total from Atualizar_Total_Distribuido, rounded to 2 places as
            // displayed.
            if (_Total_Distribuido != 100.0000m)
            {
                GlobalUtil.Mensagem.Exibir_Aviso(Componentes.Idiomas.Idioma.frmCentros_Custo_Receita_Rateio__Msg_001);
            }
            else
            {
                this.DialogResult = DialogResult.OK;
                this.Close();
            }

        }

        /// <summary>
        /// Finds the entry whose centre ID matches the hidden ID column of the focused row; a
        /// negative row handle means no data row is focused, so nothing is done.
        /// </summary>
        private void simpleButton_Remover_Click(object sender, EventArgs e)
        {
            if (this.gridView_Centro.FocusedRowHandle >= 0)
            {
                if (GlobalUtil.Mensagem.Exibir_Pergunta_Sim_Nao(CALTARIX.Resources.Idiomas.Compartilhado.RES_LBL_00067) == GlobalUtil.Mensagem.WindowsDialogResult.Yes)
                {
                    foreach (clsCentro_Custo_Receita_Rateio Rateio in myCentros_Custo_Rateio)
                    {
                        if (Rateio.Centro_Custo_Receita.ID == this.gridView_Centro.GetFocusedRowCellValue("ID").ToString())
                        {
                            // The break after Remove is required: changing a List<T> while
                            // enumerating it makes the next iteration throw.
                            myCentros_Custo_Rateio.Remove(Rateio);
                            Limpar();
                            Atualizar_Grid();
                            break;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Validar may already have removed an older entry for the same centre, so the entry added
        /// here takes its place. The centre is loaded fresh by the ID kept in the Tag, and the
        /// connection is closed once the entry is in the list.
        /// </summary>
        private void simpleButton_Adicionar_Click(object sender, EventArgs e)
        {
            if (!Validar()) return;

            CALTARIX.ConexaoSqlClient Conexao = new CALTARIX.ConexaoSqlClient(GlobalUtil.Logon.String_Conexao);
            clsCentro_Custo_Receita Centro = new clsCentro_Custo_Receita(GlobalUtil.Sessao.Sessao_Atual, Conexao);
            // Tag holds the centre ID set by the search button, while Text only holds the
            // displayed label.
            Centro.ID = this.textEdit_Centro_Custo.Tag.ToString();
            Centro.Carregar();

            clsCentro_Custo_Receita_Rateio rateio = new clsCentro_Custo_Receita_Rateio();
            rateio.Centro_Custo_Receita = Centro;
            rateio.Percentual_Rateio = Convert.ToDecimal(this.textEditNumero_Participacao.EditValue);

            myCentros_Custo_Rateio.Add(rateio);

            Limpar();
            Atualizar_Grid();

            Conexao.Fechar();
        }

        /// <summary>
        /// Checks run in order: a centre is chosen, the share is in range, the total stays within
        /// 100, then replacement of a same-centre entry is confirmed. Any failure shows a warning
        /// and returns false.
        /// </summary>
        private bool Validar()
        {
            // Example: entries of 40 and 30 give 70. Adding 30.004 makes 100.004, which rounds to
            // 100.00 and is accepted, while 30.01 makes 100.01 and is rejected.
            decimal _Total_Distribuido = 0;

            // This relies on Tag never being null; Inicializar_Componentes and Limpar set it to an
            // empty string.
            if (string.IsNullOrWhiteSpace(this.textEdit_Centro_Custo.Tag.ToString()))
            {
                GlobalUtil.Mensagem.Exibir_Aviso(Componentes.Idiomas.Idioma.frmCentros_Custo_Receita_Rateio__Msg_002);
                return false;
            }

            // Accepted shares are above 0 and up to 100, so 0 is rejected and 100 is allowed.
            if (Convert.ToDouble(this.textEditNumero_Participacao.EditValue) <= 0 || Convert.ToDouble(this.textEditNumero_Participacao.EditValue) > 100)
            {
                GlobalUtil.Mensagem.Exibir_Aviso(Componentes.Idiomas.Idioma.frmCentros_Custo_Receita_Rateio__Msg_003);
                return false;
            }

            Atualizar_Total_Distribuido(out _Total_Distribuido);
            // An entry for the same centre is replaced below, so its old share is left out of the
            // total.
            foreach (clsCentro_Custo_Receita_Rateio Rateio in myCentros_Custo_Rateio)
            {
                if (Rateio.Centro_Custo_Receita.ID == this.textEdit_Centro_Custo.Tag.ToString())
                    _Total_Distribuido -= Math.Round(Rateio.Percentual_Rateio, 4);
            }

            // The total arrives rounded to 2 places, as displayed, and the new total is rounded
            // the same way.
            if (Math.Round(Convert.ToDecimal(this.textEditNumero_Participacao.EditValue) + _Total_Distribuido, 2) > 100.0000m)
            {
                GlobalUtil.Mensagem.Exibir_Aviso(Componentes.Idiomas.Idioma.frmCentros_Custo_Receita_Rateio__Msg_004);
                return false;
            }

            // An entry for the same centre is replaced only after the user confirms; declining
            // rejects the add. The total checked above leaves the old entry's share out.
            foreach (clsCentro_Custo_Receita_Rateio Rateio in myCentros_Custo_Rateio)
            {
                if (Rateio.Centro_Custo_Receita.ID == this.textEdit_Centro_Custo.Tag.ToString())
                {
                    // On Yes the old entry is removed at once, before the add finishes; the break
                    // keeps the foreach from going on over the changed list.
                    if (GlobalUtil.Mensagem.Exibir_Pergunta_Sim_Nao(Idiomas.Idioma.frmCentros_Custo_Receita_Rateio__Msg_005) == GlobalUtil.Mensagem.WindowsDialogResult.Yes)
                    {
                        myCentros_Custo_Rateio.Remove(Rateio);
                        Atualizar_Grid();
                        break;
                    }
                    else return false;
                }
            }

            return true;
        }

        /// <summary>
        /// Shows the centre search. On success it displays "classification - name" and stores the
        /// ID in the Tag, which Validar and the add button read.
        /// </summary>
        private void simpleButton_Procurar_Click(object sender, EventArgs e)
        {
            clsCentro_Custo_Receita Centro;
            if (this.caltarixFormularios.CALTARIX_Exibir_Buscar_Centro_Custo_Receita(out Centro))
            {
                this.textEdit_Centro_Custo.Text = string.Format("{0} - {1}", Centro.Classificacao, Centro.Nome);
                this.textEdit_Centro_Custo.Tag = Centro.ID;
            }
        }

        /// <summary>
        /// Cancel tells the caller to ignore the list, though the list may already hold changes
        /// made here.
        /// </summary>
        private void simpleButton_Fechar_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.Cancel;
            this.Close();
        }

        #endregion

        #region Funcoes

        /// <summary>
        /// Sets up the grid look and button icons, formats the share box with two decimals and
        /// starts it at 100 so a first entry takes the whole amount.
        /// </summary>
        private void Inicializar_Componentes()
        {
            ExtXtraForm.CALTARIX_Ajustar_Icone(this, CALTARIX.Resources.Packs._148705_Essential_Collection_SVG._148705_division);

            ExtGridView.GridView_Atributos Atributos = new ExtGridView.GridView_Atributos
            {
                Editavel = DevExpress.Utils.DefaultBoolean.True,
                Quebrar_Linha_Header = DevExpress.Utils.DefaultBoolean.False,
                Quebrar_Linha_Row = false,
                Exibir_Auto_Filtro = DevExpress.Utils.DefaultBoolean.True,
                Exibir_Indicador_Registro = DevExpress.Utils.DefaultBoolean.True,
                Exibir_Linhas_Horizontais = DevExpress.Utils.DefaultBoolean.False,
                Exibir_Linhas_Verticais = DevExpress.Utils.DefaultBoolean.True,
                Exibir_Linhas_Zebradas = DevExpress.Utils.DefaultBoolean.False,
                Exibir_Rodape = DevExpress.Utils.DefaultBoolean.True,
                Exibir_Painel_Agrupamento = DevExpress.Utils.DefaultBoolean.True,
                Exibir_Checkbox_Selecao = false,
                Exibir_Foco_Na_Selecao = true,
                Exibir_Painel_Busca = false
            };

            ExtGridView.CALTARIX_Ajustar_UI(gridView_Centro, Atributos);

            ExtSimpleButton.CALTARIX_Ajustar_Icone(this.simpleButton_Carregar_Perfil, Icones_16.Pasta_Aberta, DevExpress.XtraEditors.ImageLocation.TopCenter, DevExpress.XtraEditors.ImageAlignToText.LeftCenter);
            ExtSimpleButton.CALTARIX_Ajustar_Icone(this.simpleButton_Adicionar, Icones_16.Adicionar, DevExpress.XtraEditors.ImageLocation.TopCenter, DevExpress.XtraEditors.ImageAlignToText.LeftCenter);
            ExtSimpleButton.CALTARIX_Ajustar_Icone(this.simpleButton_Remover, Icones_16.Remover, DevExpress.XtraEditors.ImageLocation.TopCenter, DevExpress.XtraEditors.ImageAlignToText.LeftCenter); ;
            ExtSimpleButton.CALTARIX_Ajustar_Icone(this.simpleButton_Fechar, Icones_16.Fechar, DevExpress.XtraEditors.ImageLocation.TopCenter, DevExpress.XtraEditors.ImageAlignToText.LeftCenter); ;
            ExtSimpleButton.CALTARIX_Ajustar_Icone(this.simpleButton_Salvar, Icones_16.Salvar, DevExpress.XtraEditors.ImageLocation.TopCenter, DevExpress.XtraEditors.ImageAlignToText.LeftCenter);

            ExtTextEdit.CALTARIX_Ajustar_Campo_Numerico(this.textEditNumero_Participacao, true, "#,###,###,##0.00");
            this.textEditNumero_Participacao.EditValue = 100.0000;

            // An empty Tag marks "no centre chosen" and lets Validar call Tag.ToString() safely.
            this.textEdit_Centro_Custo.Tag = string.Empty;
        }

        /// <summary>
        /// Rebinds to the same list and calls RefreshData, since a List&lt;T&gt; does not tell the
        /// grid about added or removed items. The total is recomputed only to update its text box;
        /// the returned value is ignored.
        /// </summary>
        private void Atualizar_Grid()
        {
            gridControl_Centro.DataSource = myCentros_Custo_Rateio;
            gridView_Centro.RefreshData();

            decimal _Total_Distribuido;
            Atualizar_Total_Distribuido(out _Total_Distribuido);
        }

        /// <summary>
        /// Each share is rounded to 4 places before summing, and the text box shows the sum with 2
        /// decimals in pt-BR format.
        /// </summary>
        private void Atualizar_Total_Distribuido(out decimal dTotal_Distribuido)
        {
            decimal _Total = 0;

            foreach (clsCentro_Custo_Receita_Rateio Rateio in myCentros_Custo_Rateio)
            {
                _Total += Math.Round(Rateio.Percentual_Rateio, 4);
            }

            this.textEdit_Total_Distribuido.Text = string.Format("{0}%", Numeros.Formatar_Numero(_Total, 2, true, "pt-BR"));
            // The returned total is rounded to 2 places, as the text box shows it. Shares of
            // 33.3333 three times sum to 99.9999, which rounds to 100 and lets Save pass; a sum of
            // 99.6 stays 99.6 and blocks it.
            dTotal_Distribuido = Math.Round(_Total, 2);
        }

        /// <summary>
        /// When the total is already 100 this leaves 0 in the share box, which Validar rejects
        /// until the user enters a share.
        /// </summary>
        private void Atualizar_Total_Faltante()
        {
            decimal _Total = 0;

            Atualizar_Total_Distribuido(out _Total);
            // The share box is pre-filled with what is left to reach 100%. For example, 70 already
            // distributed leaves 30, and a distributed 69.6 leaves 30.4.
            this.textEditNumero_Participacao.EditValue = (100.0m - _Total);
        }

        /// <summary>
        /// Resets the centre choice and value after an add or remove. The amount being split is not
        /// touched, and the share box is refilled with what is left to reach 100%.
        /// </summary>
        private void Limpar()
        {
            this.textEdit_Centro_Custo.Tag = string.Empty;
            this.textEdit_Centro_Custo.Text = string.Empty;
            this.caltarixTextEditNumero_Valor.Valor = 0.0000m;
            Atualizar_Total_Faltante();
        }

        #endregion
    }
}
