// Written from its caller (no part holds it): uscGerador_Configurador_Atributos' "Digitação Numérica" opens it with the
// focused attribute's gratr_id and reloads its grid on OK. It edits the attribute's numeric entry settings that
// Objetos' clsGerador_Produto_Atributo keeps (decimal places, minimum, maximum, omit zero in the technical
// description) and writes them with its Atualizar_Configuracao_Numerica. A blank limit is "no limit".
using System;
using System.Drawing;
using System.Globalization;
using System.Windows.Forms;
using CALTARIX;
using DevExpress.XtraEditors;
using BriveVan.Componentes.CALTARIXErro;
using BriveVan.Componentes.Extensoes;
using BriveVan.Objetos.Gerador;
using static BriveVan.Util;

namespace BriveVan.Utilitario.Gerador_Produto.Configurador
{
    /// <summary>
    /// A small dialog that loads one attribute's numeric entry settings when shown, lets the user
    /// edit them and saves them back. It closes with OK only after a successful save.
    /// </summary>
    public class frmGerador_Atributo_Digitacao_Numerica : XtraForm
    {
        /// <summary>
        /// The attribute id used both for loading and for the update; the form never changes it.
        /// </summary>
        private readonly int myGratr_id;
        /// <summary>
        /// The 0–255 range bounds the decimal places that can be saved; Salvar casts the value to
        /// int.
        /// </summary>
        private readonly NumericUpDown numericUpDown_Precisao = new NumericUpDown { Minimum = 0, Maximum = 255, Name = "numericUpDown_Precisao" };
        private readonly TextBox textBox_Minimo = new TextBox { Name = "textBox_Minimo" };
        private readonly TextBox textBox_Maximo = new TextBox { Name = "textBox_Maximo" };
        private readonly CheckBox checkBox_Omitir_Zero = new CheckBox { Text = "Omitir zero na descrição técnica", AutoSize = true, Name = "checkBox_Omitir_Zero" };

        public frmGerador_Atributo_Digitacao_Numerica(int gratr_id)
        {
            myGratr_id = gratr_id;
            TableLayoutPanel tableLayoutPanel = new TableLayoutPanel { Dock = DockStyle.Fill, ColumnCount = 2, Padding = new Padding(8) };
            tableLayoutPanel.Controls.Add(new Label { Text = "Casas decimais:", AutoSize = true }, 0, 0);
            tableLayoutPanel.Controls.Add(numericUpDown_Precisao, 1, 0);
            tableLayoutPanel.Controls.Add(new Label { Text = "Valor mínimo:", AutoSize = true }, 0, 1);
            tableLayoutPanel.Controls.Add(textBox_Minimo, 1, 1);
            tableLayoutPanel.Controls.Add(new Label { Text = "Valor máximo:", AutoSize = true }, 0, 2);
            tableLayoutPanel.Controls.Add(textBox_Maximo, 1, 2);
            tableLayoutPanel.Controls.Add(checkBox_Omitir_Zero, 1, 3);
            Controls.Add(tableLayoutPanel);
            ClientSize = new Size(360, 170);
            StartPosition = FormStartPosition.CenterParent;
            Text = "Digitação Numérica";
            // Salvar is called from nowhere else in this form, so this extension's save action is
            // the only way to store the settings.
            this.CALTARIX_Ajustar_Tela_Alreraa_Botao_2_Imagem_16(ExtXtraForm.eTP_Conf.Salvar, Salvar);
            // Loading waits until the form is shown, so a load error is reported with the dialog
            // already on screen.
            Shown += (s, e) => Carregar();
        }

        private void Carregar()
        {
            ConexaoSqlClient objConexao = null;
            try
            {
                objConexao = new ConexaoSqlClient(Logon.String_Conexao);
                clsGerador_Produto_Atributo objAtributo = new clsGerador_Produto_Atributo(Sessao.Sessao_Atual, objConexao) { ID = myGratr_id };
                // When the attribute does not load, the fields keep their defaults: zero places,
                // blank limits and an unchecked box. The title also shows no name.
                if (!objAtributo.Carregar()) return;
                Text = "Digitação Numérica - " + objAtributo.Nome;
                // int.MinValue is read as "not set" and shown as zero places.
                numericUpDown_Precisao.Value = objAtributo.Precisao_Decimais == int.MinValue ? 0 : objAtributo.Precisao_Decimais;
                // The current culture is used both here and in Ler_Limite. A limit shown as 1,5 in
                // a comma-decimal culture therefore parses back to the same value.
                textBox_Minimo.Text = objAtributo.Valor_Minimo == decimal.MinValue ? string.Empty : objAtributo.Valor_Minimo.ToString(CultureInfo.CurrentCulture);
                textBox_Maximo.Text = objAtributo.Valor_Maximo == decimal.MinValue ? string.Empty : objAtributo.Valor_Maximo.ToString(CultureInfo.CurrentCulture);
                checkBox_Omitir_Zero.Checked = objAtributo.Omitir_Zero_Descricao_Tecnica;
            }
            catch (Exception ex)
            {
                new caltarixErro().CALTARIX_Processar_Erro(ex, this);
            }
            finally
            {
                if (objConexao != null && objConexao.Estado_Conexao == System.Data.ConnectionState.Open) objConexao.Fechar();
            }
        }

        /// <summary>A blank text is "no limit" (decimal.MinValue, as the attribute keeps it); false when the text is no number.</summary>
        public static bool Ler_Limite(string sTexto, out decimal decValor)
        {
            decValor = decimal.MinValue;
            // Trim runs first, so "   " counts as blank and returns true with decimal.MinValue.
            // "2,75" under a comma culture returns true with 2.75. "abc" returns false, and
            // TryParse leaves decValor at 0.
            return sTexto.Trim() == string.Empty || decimal.TryParse(sTexto.Trim(), NumberStyles.Number, CultureInfo.CurrentCulture, out decValor);
        }

        private void Salvar()
        {
            // Each invalid limit stops the save, shows a warning and puts the focus on the box to
            // fix.
            if (!Ler_Limite(textBox_Minimo.Text, out decimal decMinimo)) { Mensagem.Exibir_Aviso("O valor mínimo não é um número."); textBox_Minimo.Focus(); return; }
            if (!Ler_Limite(textBox_Maximo.Text, out decimal decMaximo)) { Mensagem.Exibir_Aviso("O valor máximo não é um número."); textBox_Maximo.Focus(); return; }
            // The order check runs only when both limits are set. Min 10 with max 5 is refused,
            // while min 10 with a blank max passes because blank stays decimal.MinValue.
            if (decMinimo != decimal.MinValue && decMaximo != decimal.MinValue && decMinimo > decMaximo)
            {
                Mensagem.Exibir_Aviso("O valor mínimo é maior que o valor máximo.");
                textBox_Minimo.Focus();
                return;
            }

            ConexaoSqlClient objConexao = null;
            try
            {
                objConexao = new ConexaoSqlClient(Logon.String_Conexao);
                // Atualizar_Configuracao_Numerica writes a fresh object that holds only the id and
                // the four settings; nothing is loaded first.
                clsGerador_Produto_Atributo objAtributo = new clsGerador_Produto_Atributo(Sessao.Sessao_Atual, objConexao)
                {
                    ID = myGratr_id,
                    Precisao_Decimais = (int)numericUpDown_Precisao.Value,
                    Valor_Minimo = decMinimo,
                    Valor_Maximo = decMaximo,
                    Omitir_Zero_Descricao_Tecnica = checkBox_Omitir_Zero.Checked
                };
                objAtributo.Atualizar_Configuracao_Numerica();
                // OK tells the caller to reload. On an error, the catch reports it and the form
                // stays open with the typed values.
                DialogResult = DialogResult.OK;
                Close();
            }
            catch (Exception ex)
            {
                Erros.Processar_Erro(ex);
            }
            finally
            {
                if (objConexao != null && objConexao.Estado_Conexao == System.Data.ConnectionState.Open) objConexao.Fechar();
            }
        }
    }
}
