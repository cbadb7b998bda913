/*
 * Lets the user split a revenue amount across cost centres as percentage shares, kept in the list
 * exposed by Centros_Custo_Rateio, and closes with OK only when the shares total 100%. A centre
 * picked through the search fills the read-only box's Text and keeps its ID in Tag. Adicionar runs
 * Validar, loads that centre and appends a share, while Remover deletes one entry and Carregar
 * Perfil replaces them all from a saved profile. Each change to the list goes through
 * Atualizar_Grid, which rebinds the grid and recomputes the displayed total. The participation and
 * amount boxes mirror each other through Valor_Rateado when it is positive.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace BriveVan._Componentes
{
    public partial class frmCentros_Custo_Receita_Rateio : DevExpress.XtraEditors.XtraForm
    {
        /// <summary>
        /// Amount being split; while it stays 0 the participation and amount boxes are not linked
        /// to each other.
        /// </summary>
        public decimal Valor_Rateado { set { myValor_Rateado = value; } }
        /// <summary>
        /// The form adds, removes and clears entries in this same list object, so a caller reading
        /// it after OK gets the edited list; a newly set list appears in the grid only once
        /// Atualizar_Grid runs.
        /// </summary>
        public List<BriveVan.Objetos.clsCentro_Custo_Receita_Rateio> Centros_Custo_Rateio
        {
            get
            { return myCentros_Custo_Rateio; }

            set
            { myCentros_Custo_Rateio = value; }
        }

        private List<BriveVan.Objetos.clsCentro_Custo_Receita_Rateio> myCentros_Custo_Rateio = new List<BriveVan.Objetos.clsCentro_Custo_Receita_Rateio>();
        private decimal myValor_Rateado = 0;

        public frmCentros_Custo_Receita_Rateio()
        {
            InitializeComponent();
        }

        private void frmCentros_Custo_Receita_Rateio_Load(object sender, EventArgs e)
        {
            // Handlers are attached on Load, which the designer hooks, so none of these buttons or
            // boxes react before the form has loaded.
            this.simpleButton_Fechar.Click += simpleButton_Fechar_Click;
            this.simpleButton_Procurar.Click += simpleButton_Procurar_Click;
            this.simpleButton_Adicionar.Click += simpleButton_Adicionar_Click;
            this.simpleButton_Remover.Click += simpleButton_Remover_Click;
            this.simpleButton_Salvar.Click += simpleButton_Salvar_Click;
            this.simpleButton_Carregar_Perfil.Click += this.simpleButton_Carregar_Perfil_Click;

            this.evranoTextEditNumero_Participacao.KeyUp += evranoTextEditNumero_Participacao_KeyUp;
            this.evranoTextEditNumero_Valor.KeyUp += evranoTextEditNumero_Valor_KeyUp;

            this.Inicializar_Componentes();
        }

        private void simpleButton_Carregar_Perfil_Click(object sender, EventArgs e)
        {
            _Componentes.frmCentros_Custo_Receita_Rateio_Perfil oForm = new frmCentros_Custo_Receita_Rateio_Perfil();

            oForm.ShowDialog();

            // Only an OK result touches the list; the profile then replaces every current entry,
            // each item becoming a share with the item's centre and percentage.
            if (oForm.DialogResult == DialogResult.OK)
            {
                Util.Trabalho.Iniciar(true);

                BriveVan.Objetos.clsCentro_Custo_Receita_Perfil oCentro_Custo_Perfil_Item = new Objetos.clsCentro_Custo_Receita_Perfil(Util.Sessao.Sessao_Atual, Util.Logon.String_Conexao);
                oCentro_Custo_Perfil_Item.ID = oForm.Perfil.ID;
                oCentro_Custo_Perfil_Item.Carregar();

                this.myCentros_Custo_Rateio.Clear();

                foreach (BriveVan.Objetos.clsCentro_Custo_Receita_Perfil_Item item in oCentro_Custo_Perfil_Item.Itens)
                {
                    BriveVan.Objetos.clsCentro_Custo_Receita_Rateio oCentro_Custo_Rateio = new Objetos.clsCentro_Custo_Receita_Rateio();

                    oCentro_Custo_Rateio.Centro_Custo_Receita = item.Centro_Custo_Receita;
                    oCentro_Custo_Rateio.Percentual_Rateio = item.Percentual;

                    this.myCentros_Custo_Rateio.Add(oCentro_Custo_Rateio);
                }

                Atualizar_Grid();

                Util.Trabalho.Descansar();
            }

            oForm.Close();
            oForm = null;
        }

        #region Métodos

        private bool Validar()
        {
            decimal dTotal_Distribuido = 0;

            // An empty Tag means no centre has been picked since Load or since the last Limpar.
            if (string.IsNullOrWhiteSpace(textEdit_Centro_Custo.Tag.ToString()))
            {
                Util.Mensagem.Exibir_Aviso("Nenhum centro de custo foi seleiconado.");
                return false;
            }

            // Zero and negative shares are refused, while exactly 100 passes.
            if (evranoTextEditNumero_Participacao.Valor <= 0 || evranoTextEditNumero_Participacao.Valor > 100)
            {
                Util.Mensagem.Exibir_Aviso("O percentual de participação precisa estar entre 0% e 100%.");
                return false;
            }

            // Example: with A at 30% and B at 50% the total is 80; adding A at 40% subtracts the
            // old 30 and checks 90, which passes, while adding C at 25% checks 105 and is refused.
            this.Atualizar_Total_Distribuido(out dTotal_Distribuido);

            // A centre that is already listed will be replaced, so its old share is left out of
            // the total.
            foreach (BriveVan.Objetos.clsCentro_Custo_Receita_Rateio item in myCentros_Custo_Rateio)
            {
                if (item.Centro_Custo_Receita.ID == textEdit_Centro_Custo.Tag.ToString())
                    dTotal_Distribuido -= Math.Round(item.Percentual_Rateio, 4);
            }

            // The running total arrives rounded to 2 places, as displayed, and the new total is
            // rounded the same way.
            if (Math.Round(evranoTextEditNumero_Participacao.Valor + dTotal_Distribuido, 2) > 100)
            {
                Util.Mensagem.Exibir_Aviso("O total distribuído não pode exceder 100%.");
                return false;
            }

            // If the centre is already listed, Yes removes the old entry so Adicionar can append
            // the new one, and No cancels the add; returning right after Remove keeps the foreach
            // from stepping on over the changed list.
            foreach (BriveVan.Objetos.clsCentro_Custo_Receita_Rateio item in myCentros_Custo_Rateio)
            {
                if (item.Centro_Custo_Receita.ID == textEdit_Centro_Custo.Tag.ToString())
                {
                    if (Util.Mensagem.Exibir_Pergunta_Sim_Nao("O centro de custo especificado já foi relacionado. Deseja substituir?") == DialogResult.Yes)
                    {
                        myCentros_Custo_Rateio.Remove(item);
                        Atualizar_Grid();
                        return true;
                    }

                    return false;
                }
            }

            return true;
        }

        private void Atualizar_Grid()
        {
            // Reassigning DataSource and calling RefreshData makes the grid pick up changes, since
            // a List<T> raises no change notifications; the total handed back is not needed here.
            this.gridControl_Centro.DataSource = this.myCentros_Custo_Rateio;
            this.gridView_Centro.RefreshData();

            decimal dTotal_Distribuido;

            Atualizar_Total_Distribuido(out dTotal_Distribuido);
        }

        /// <summary>
        /// Shows the sum of shares, each rounded to 4 places, with 2 decimals. It hands back that
        /// sum rounded to 2 places, as displayed.
        /// </summary>
        private void Atualizar_Total_Distribuido(out decimal dTotal_Distribuido)
        {
            decimal dTotal = 0;

            foreach (Objetos.clsCentro_Custo_Receita_Rateio item in myCentros_Custo_Rateio)
            {
                dTotal += Math.Round(item.Percentual_Rateio, 4);
            }

            this.textEdit_Total_Distribuido.Text = string.Format("{0}%", CALTARIX.Funcoes.Numeros.Formatar_Numero(dTotal, 2, true, "pt-BR"));

            // Both the Save check and the add check use this value, rounded as the displayed
            // sum.
            dTotal_Distribuido = Math.Round(dTotal, 2);
        }

        private void Limpar()
        {
            // With Tag empty, Validar refuses the next add until another centre is searched.
            this.textEdit_Centro_Custo.Tag = string.Empty;
            this.textEdit_Centro_Custo.Text = string.Empty;
            evranoTextEditNumero_Participacao.Valor = 0;
            evranoTextEditNumero_Valor.Valor = 0;
        }

        #endregion

        #region Eventos

        private void evranoTextEditNumero_Valor_KeyUp(object sender, KeyEventArgs e)
        {
            // Example with Valor_Rateado 2000: typing 500 here sets the participation to 25; the
            // positive check also avoids dividing by zero.
            if (myValor_Rateado > 0)
                this.evranoTextEditNumero_Participacao.Valor = (this.evranoTextEditNumero_Valor.Valor / this.myValor_Rateado) * 100;
        }

        private void evranoTextEditNumero_Participacao_KeyUp(object sender, KeyEventArgs e)
        {
            // Example with Valor_Rateado 2000: a participation of 10 sets the amount to 200.
            if (myValor_Rateado > 0)
                this.evranoTextEditNumero_Valor.Valor = this.myValor_Rateado * evranoTextEditNumero_Participacao.Valor / 100;
        }

        private void simpleButton_Adicionar_Click(object sender, EventArgs e)
        {
            if (!this.Validar())
                return;

            // The centre is reloaded by the ID kept in Tag, so the stored share holds the loaded
            // centre object; the connection is closed only after the list and grid are updated.
            CALTARIX.ConexaoSqlClient oConexao = new CALTARIX.ConexaoSqlClient(Util.Logon.String_Conexao);

            BriveVan.Objetos.clsCentro_Custo_Receita oCentro_Custo = new Objetos.clsCentro_Custo_Receita(Util.Sessao.Sessao_Atual, oConexao);
            oCentro_Custo.ID = this.textEdit_Centro_Custo.Tag.ToString();
            oCentro_Custo.Carregar();

            BriveVan.Objetos.clsCentro_Custo_Receita_Rateio oCentroCusto = new Objetos.clsCentro_Custo_Receita_Rateio();

            oCentroCusto.Centro_Custo_Receita = oCentro_Custo;
            oCentroCusto.Percentual_Rateio = evranoTextEditNumero_Participacao.Valor;

            myCentros_Custo_Rateio.Add(oCentroCusto);

            Limpar();
            Atualizar_Grid();

            oConexao.Fechar();
            oConexao = null;
        }

        private void simpleButton_Procurar_Click(object sender, EventArgs e)
        {
            BriveVan.Objetos.clsCentro_Custo_Receita oCentro_Custo;

            if (Util.Formularios.Exibir_Buscar_Centro_Custo_Receita(out oCentro_Custo))
            {
                this.textEdit_Centro_Custo.Text = string.Format("{0} - {1}", oCentro_Custo.Classificacao, oCentro_Custo.Nome);
                this.textEdit_Centro_Custo.Tag = oCentro_Custo.ID;
            }
        }

        private void simpleButton_Fechar_Click(object sender, EventArgs e)
        {
            // Cancel tells the caller to ignore the result, but entries already added or removed
            // stay changed in the list object.
            this.DialogResult = DialogResult.Cancel;
            this.Close();
        }

        private void simpleButton_Salvar_Click(object sender, EventArgs e)
        {
            decimal dTotal_Distribuido = 0;

            this.Atualizar_Total_Distribuido(out dTotal_Distribuido);

            // The check uses the total rounded to 2 places, so three shares of 33.3333 sum to
            // 99.9999, round to 100.00 and pass, while three of 33.33 give 99.99 and are refused.
            if (dTotal_Distribuido != 100.0000M)
            {
                Util.Mensagem.Exibir_Aviso("O total distribuído precisa ser de 100%");
            }
            else
            {
                this.DialogResult = DialogResult.OK;
                this.Close();
            }
        }

        private void simpleButton_Remover_Click(object sender, EventArgs e)
        {
            // A negative handle marks no data row, either nothing focused or a special row such as
            // the auto filter row, so nothing is removed.
            if (gridView_Centro.FocusedRowHandle >= 0)
            {
                if (Util.Mensagem.Exibir_Pergunta_Sim_Nao("Confirma remoção?") == DialogResult.Yes)
                {
                    foreach (BriveVan.Objetos.clsCentro_Custo_Receita_Rateio item in this.myCentros_Custo_Rateio)
                    {
                        // Entries are matched by centre ID against the focused row's ID cell; the
                        // break is required because the list changed inside the foreach and a
                        // further step would throw.
                        if (item.Centro_Custo_Receita.ID == this.gridView_Centro.GetRowCellValue(this.gridView_Centro.FocusedRowHandle, "ID").ToString())
                        {
                            this.myCentros_Custo_Rateio.Remove(item);
                            this.Limpar();
                            this.Atualizar_Grid();
                            break;
                        }
                    }
                }
            }
        }

        #endregion

        #region Auxiliares

        private void Inicializar_Componentes()
        {
            this.simpleButton_Adicionar.Image = CALTARIX.Resources.Icones_16.Adicionar;
            this.simpleButton_Remover.Image = CALTARIX.Resources.Icones_16.Remover;
            this.simpleButton_Fechar.Image = CALTARIX.Resources.Icones_16.Fechar;
            this.simpleButton_Salvar.Image = CALTARIX.Resources.Icones_16.Salvar;
            // Starting Tag as an empty string lets Validar call Tag.ToString() before any centre
            // has been searched.
            this.textEdit_Centro_Custo.Tag = string.Empty;
        }

        #endregion

    }
}
