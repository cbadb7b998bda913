/*
 * Fills a read-only customer header strip from one row returned by a stored procedure. Carregar
 * clears every field and stops early when there is no customer or no row. Otherwise it writes the
 * name, city, status and seller itself, then hands the same DataRow to three helpers for the
 * credit limit, the last documents and the open or overdue amounts. Each field also gets a tooltip
 * built from other columns of that row. Any exception raised on this path, including inside the
 * helpers, ends in the single catch of Carregar and goes to the shared error handler.
 */
using System;
using System.Data;
using CALTARIX;
using BriveVan.Componentes;
using BriveVan.Componentes.Extensoes;
using DevExpress.XtraEditors;

namespace BriveVan.Consultas.Central_Informacoes.Cliente
{
    public partial class uscInfo_Cliente_Cabecalho : DevExpress.XtraEditors.XtraUserControl
    {
        public uscInfo_Cliente_Cabecalho()
        {
            InitializeComponent();
        }

        //----------------------------------------

        //Preenche o cabeçalho a partir do cliente selecionado.
        public void Carregar(ConexaoSqlClient objConexao, BriveVan.Objetos.clsCliente cliente)
        {
            try
            {
                // Clearing first means a missing customer, an empty result or an exception
                // part-way through never leaves the previous customer's values on screen.
                this.Limpar();

                //Nada a exibir quando não há cliente selecionado.
                if (cliente == null || string.IsNullOrWhiteSpace(cliente.ID)) return;

                Stored_Procedure sp = new Stored_Procedure("sp_uscInfo_Cliente_Cabecalho_Carregar");
                // The customer ID is passed as a Char parameter. Tables[0] is read directly below,
                // so the procedure is expected to return at least one result set.
                sp.Adicionar_Parametro("@cust_pkey", SqlDbType.Char, cliente.ID, false);
                objConexao.Carregar_Stored_Procedure(sp);

                //Uma linha no resultado. Se não vier, sai sem preencher, já limpo.
                if (sp.Retorno_DataSet.Tables[0].Rows.Count == 0) return;
                DataRow dr = sp.Retorno_DataSet.Tables[0].Rows[0];

                this.textEdit_Razao_Social.Text = dr["cust_desc"].ToString();
                // The tooltip shows the trimmed code, the alias and the registration date as
                // dd/MM/yyyy, or "não informado" when that date is null.
                this.textEdit_Razao_Social.CALTARIX_Criar_SuperToolTip("Cliente", null,
                    "Código: " + dr["cust_code"].ToString().Trim() + Environment.NewLine +
                    string.Format("Fantasia: {0}", dr["cust_alia"]) + Environment.NewLine +
                    "Cliente desde: " + (dr["cust_regi_date"] == DBNull.Value ? "não informado" : Convert.ToDateTime(dr["cust_regi_date"]).ToString("dd/MM/yyyy")));

                string sCidade = dr["Cidade"].ToString();
                string sUF = dr["UF"].ToString();
                // A blank UF shows only the city. For example, "Lins" and "SP" give "Lins - SP",
                // while "Lins" and "" give "Lins".
                this.textEdit_Cidade.Text = string.IsNullOrWhiteSpace(sUF) ? sCidade : sCidade + " - " + sUF;

                // The status is trimmed before matching, so a padded code such as "2 " still maps
                // to ATIVO.
                this.textEdit_Situacao.Text = Descrever_Situacao(dr["cust_status"].ToString().Trim());

                this.textEdit_Vendedor.Text = dr["Vendedor"].ToString();

                this.Carregar_Limite_Credito(dr);

                this.Carregar_Documentos(dr);

                this.Carregar_Financeiro(dr);

                sp.Retorno_DataSet.Dispose();
            }
            catch (Exception ex)
            {
                CALTARIXErro.caltarixErro objErro = new CALTARIXErro.caltarixErro();
                objErro.CALTARIX_Processar_Erro(ex, this);
            }
        }

        //---------------------------------

        //Descreve a situação do cliente a partir do código de status.
        private string Descrever_Situacao(string sStatus)
        {
            switch (sStatus)
            {
                case "2": return "ATIVO";
                case "10": return "INATIVO";
                case "12": return "INATIVO - DÉBITO";
                case "8": return "INATIVO - PROTESTO";
                // Any code not listed, including the empty string a null column turns into, shows
                // DESCONHECIDA.
                default: return "DESCONHECIDA";
            }
        }

        //Limite de crédito; zero significa que o cliente não tem crédito controlado.
        private void Carregar_Limite_Credito(DataRow dr)
        {
            // The change-date line is built once and appended to whichever of the three tooltips
            // is chosen below.
            string sAlteracao = dr["Limite_Credito_Data"] == DBNull.Value
                ? "Nenhuma alteração de limite registrada."
                : string.Format("Última alteração em {0:dd/MM/yyyy}.", Convert.ToDateTime(dr["Limite_Credito_Data"]));

            // A null limit is treated as zero, so it falls into the "Não definido" branch.
            decimal dLimite = dr["Limite_Credito"] == DBNull.Value ? 0 : Convert.ToDecimal(dr["Limite_Credito"]);

            if (dLimite == 0)
            {
                this.textEdit_Limite_Credito.Text = "Não definido";
                this.textEdit_Limite_Credito.CALTARIX_Criar_SuperToolTip("Limite de crédito", null,
                    "O cliente não tem limite de crédito definido, então o crédito dele não é controlado." +
                    Environment.NewLine + sAlteracao);
            }
            else if (dLimite <= 0.01m)
            {
                // Zero is caught by the first branch, so this one takes every other value up to
                // one cent, negative limits included. For example, 0.01 shows "Bloqueado" while
                // 0.02 shows the amount.
                this.textEdit_Limite_Credito.Text = "Bloqueado";
                this.textEdit_Limite_Credito.CALTARIX_Criar_SuperToolTip("Limite de crédito", null,
                    "Limite de um centavo, que é a forma de barrar a venda a prazo para o cliente." +
                    Environment.NewLine + sAlteracao);
            }
            else
            {
                // C2 formats with the current culture's currency symbol and two decimals.
                this.textEdit_Limite_Credito.Text = dLimite.ToString("C2");
                this.textEdit_Limite_Credito.CALTARIX_Criar_SuperToolTip("Limite de crédito", null,
                    "Limite vigente do cliente. O disponível é este valor menos os títulos a receber em aberto." +
                    Environment.NewLine + sAlteracao);
            }
        }

        //Datas do último pedido e da última nota de venda, com os dias decorridos desde aquela data.
        private void Carregar_Documentos(DataRow dr)
        {
            this.textEdit_Ultimo_Pedido.Text = this.Formatar_Data_Dias(dr["Data_Ultimo_Pedido"]);
            // The order number column is read only when the order date is not null, so a customer
            // without orders never uses it.
            this.textEdit_Ultimo_Pedido.CALTARIX_Criar_SuperToolTip("Último pedido", null,
                (dr["Data_Ultimo_Pedido"] == DBNull.Value ? "Nenhum pedido de venda encontrado." : "Pedido " + dr["Numero_Ultimo_Pedido"].ToString().Trim() + ".") + Environment.NewLine +
                "Pedido de venda mais recente, de qualquer vendedor e filial." + Environment.NewLine +
                "Pedido cancelado por inteiro não é considerado.");

            this.textEdit_Ultima_Nota.Text = this.Formatar_Data_Dias(dr["Data_Ultima_Nota"]);
            this.textEdit_Ultima_Nota.CALTARIX_Criar_SuperToolTip("Última nota", null,
                (dr["Data_Ultima_Nota"] == DBNull.Value ? "Nenhuma nota de venda encontrada." : "Nota " + dr["Numero_Ultima_Nota"].ToString().Trim() + ".") + Environment.NewLine +
                "Nota de venda emitida mais recente, de qualquer filial.");
        }

        //Valor em aberto e vencido; o vencido fica em vermelho quando existe.
        private void Carregar_Financeiro(DataRow dr)
        {
            // These counts and amounts are converted without a DBNull check, so the procedure must
            // return non-null values for them. A null makes Convert throw, and the load ends in
            // the catch of Carregar.
            int iTitulos_Aberto = Convert.ToInt32(dr["Qtde_Titulos_Aberto"]);
            int iTitulos_Vencidos = Convert.ToInt32(dr["Qtde_Titulos_Vencidos"]);
            decimal dValor_Vencido = Convert.ToDecimal(dr["Valor_Vencido"]);

            //Valor em aberto: sem saldo ou substituído por renegociação não registra.
            this.textEdit_Valor_Aberto.Text = Convert.ToDecimal(dr["Valor_Aberto"]).ToString("C2");
            this.textEdit_Valor_Aberto.CALTARIX_Criar_SuperToolTip("Em aberto", null,
                string.Format("{0:N0} {1} a receber com saldo, vencidos e a vencer.", iTitulos_Aberto, iTitulos_Aberto == 1 ? "título" : "títulos") + Environment.NewLine +
                "Título substituído em renegociação não entra.");

            this.textEdit_Valor_Vencido.Text = dValor_Vencido.ToString("C2");

            string sVencido;
            // The detailed text needs both a positive overdue count and a non-null oldest due
            // date; otherwise the tooltip says nothing is overdue.
            if (iTitulos_Vencidos > 0 && dr["Vencimento_Mais_Antigo"] != DBNull.Value)
            {
                DateTime dVencimento = Convert.ToDateTime(dr["Vencimento_Mais_Antigo"]);
                // Days overdue are whole calendar days from the oldest due date to today, so a due
                // date ten days back gives 10.
                int iDias = (DateTime.Today - dVencimento.Date).Days;
                sVencido = string.Format("{0:N0} {1}.", iTitulos_Vencidos, iTitulos_Vencidos == 1 ? "título vencido" : "títulos vencidos") + Environment.NewLine +
                    string.Format("Vencimento mais antigo: {0:dd/MM/yyyy} ({1:N0} dias em atraso).", dVencimento, iDias);
            }
            else
            {
                sVencido = "Nenhum título vencido.";
            }
            this.textEdit_Valor_Vencido.CALTARIX_Criar_SuperToolTip("Vencido", null, sVencido);

            //Em vermelho só quando existe valor vencido.
            System.Drawing.Color cor = dValor_Vencido > 0
                ? DevExpress.LookAndFeel.DXSkinColors.ForeColors.Critical
                : System.Drawing.Color.Empty;
            // Color.Empty returns the editor to its default color, which removes red left over
            // from a previously loaded customer. The read-only appearance is set as well because
            // the designer makes this editor read-only.
            this.textEdit_Valor_Vencido.Properties.Appearance.ForeColor = cor;
            this.textEdit_Valor_Vencido.Properties.AppearanceReadOnly.ForeColor = cor;
        }

        //Formata uma data com os dias decorridos; valor ausente quando for nulo.
        private string Formatar_Data_Dias(object oData)
        {
            // A null date shows "Não há" instead of a date.
            if (oData == DBNull.Value) return "Não há";

            DateTime dData = Convert.ToDateTime(oData);
            int iDias = (DateTime.Today - dData.Date).Days;
            // Only exactly one day uses the singular. A date today gives "(0 dias)", three days
            // back gives "(3 dias)", and a future date gives a negative count such as "(-2 dias)".
            return string.Format("{0:dd/MM/yyyy} ({1:N0} {2})", dData, iDias, iDias == 1 ? "dia" : "dias");
        }

        //Volta todos os campos ao estado em branco.
        private void Limpar()
        {
            // Only the texts are reset. Tooltips and the overdue color stay until the next full
            // load replaces them.
            this.textEdit_Razao_Social.Text = string.Empty;
            this.textEdit_Cidade.Text = string.Empty;
            this.textEdit_Situacao.Text = string.Empty;
            this.textEdit_Vendedor.Text = string.Empty;
            this.textEdit_Limite_Credito.Text = string.Empty;
            this.textEdit_Ultimo_Pedido.Text = string.Empty;
            this.textEdit_Ultima_Nota.Text = string.Empty;
            this.textEdit_Valor_Aberto.Text = string.Empty;
            this.textEdit_Valor_Vencido.Text = string.Empty;
        }
    }
}
