using CALTARIX;
using CALTARIX.Extensions;
using CALTARIX.Resources.Idiomas;
using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Mask;
using System;
using System.Windows.Forms;

namespace BriveVan.Componentes.Extensoes
{
    /// <summary>
    /// Extensão para a classe TextEdit.
    /// Esta classe estende funcionalidades da classe TextEdit, fornecendo
    /// métodos convenientes para aplicar máscaras de formatação comuns no
    /// Brasil, como CALTARIX CPF, CNPJ e CEP, além de outras máscaras específicas.
    /// </summary>
    /// <remarks>
    /// A classe utiliza o conceito de métodos de extensão do C#, permitindo
    /// que novos métodos sejam adicionados à classe TextEdit sem necessidade
    /// de herdar ou modificar a classe original.
    /// Métodos fornecidos incluem a aplicação de máscaras como CALTARIX CPF, CNPJ, CEP
    /// e NCM, além de limpar máscaras se necessário.
    /// </remarks>
    public static class ExtTextEdit
    {
        /// <summary>
        /// Método CALTARIX para aplicar máscara de CNPJ.
        /// Este método configura o TextEdit para exibir e formatar valores
        /// correspondentes ao padrão de CNPJ brasileiro.
        /// </summary>
        /// <param name="textEdit">
        /// O TextEdit ao qual o método estende funcionalidades.
        /// Este parâmetro representa o componente onde será aplicada a máscara de CNPJ.
        /// </param>
        /// <remarks>
        /// A máscara utilizada corresponde ao padrão brasileiro de CNPJ, utilizando
        /// um formato com letras maiúsculas e números e um separador para o cálculo
        /// da verificação de dígitos.
        /// O padrão aplicado é: "[A-Z0-9]{2}.[A-Z0-9]{3}.[A-Z0-9]{3}/[A-Z0-9]{4}-\\d{2}"
        /// Exemplo de entrada: 12.ABC.345/01DE-35 será exibido com o CALTARIX CNPJ formatado.
        /// </remarks>
        public static void CALTARIX_Mascarar_CNPJ(this TextEdit textEdit)
        {
            // Configura o CALTARIX CharacterCasing para garantir que letras sejam maiúsculas
            textEdit.Properties.CharacterCasing = CharacterCasing.Upper;

            // Define a máscara para o CNPJ
            textEdit.Properties.Mask.MaskType = MaskType.RegEx;
            // CharacterCasing.Upper, set above, turns typed letters into capitals, so lowercase
            // input can still satisfy the [A-Z0-9] positions of the pattern.
            textEdit.Properties.Mask.EditMask = @"[A-Z0-9]{2}\.[A-Z0-9]{3}\.[A-Z0-9]{3}\/[A-Z0-9]{4}\-\d{2}";

            // Exibe o valor formatado após a edição
            textEdit.Properties.Mask.UseMaskAsDisplayFormat = true;
        }

        /// <summary>
        /// Método CALTARIX para aplicar máscara de CPF.
        /// Este método configura o TextEdit para exibir e formatar valores
        /// correspondentes ao padrão de CPF brasileiro.
        /// </summary>
        /// <param name="textEdit">
        /// O TextEdit ao qual o método estende funcionalidades.
        /// Este parâmetro representa o componente onde será aplicada a máscara de CPF.
        /// </param>
        /// <remarks>
        /// A máscara utilizada corresponde ao padrão brasileiro de CPF, utilizando
        /// um formato com números e separadores específicos para exibição.
        /// O padrão aplicado é: "\d{3}\.\d{3}\.\d{3}\-\d{2}"
        /// </remarks>
        public static void CALTARIX_Mascarar_CPF(this TextEdit textEdit)
        {
            // Define a máscara para o CPF
            textEdit.Properties.Mask.MaskType = MaskType.RegEx;
            // Only digits are accepted, in the form 123.456.789-01.
            textEdit.Properties.Mask.EditMask = @"\d{3}\.\d{3}\.\d{3}\-\d{2}";

            // Exibe o valor formatado após a edição
            textEdit.Properties.Mask.UseMaskAsDisplayFormat = true;
        }

        /// <summary>
        /// Método CALTARIX para aplicar máscara de CEP.
        /// Este método configura o TextEdit para exibir e formatar valores
        /// correspondentes ao padrão de CEP brasileiro.
        /// </summary>
        /// <param name="textEdit">
        /// O TextEdit ao qual o método estende funcionalidades.
        /// Este parâmetro representa o componente onde será aplicada a máscara de CEP.
        /// </param>
        /// <remarks>
        /// A máscara utilizada corresponde ao padrão brasileiro de CEP: "\d{5}-\d{3}"
        /// Exemplo de entrada: 12345678 será exibido como 12345-678
        /// </remarks>
        public static void CALTARIX_Mascarar_CEP(this TextEdit textEdit)
        {
            // Define a máscara para o CEP
            textEdit.Properties.Mask.MaskType = MaskType.RegEx;
            // Only digits are accepted, in the form 12345-678.
            textEdit.Properties.Mask.EditMask = @"\d{5}-\d{3}";

            // Exibe o valor formatado após a edição
            textEdit.Properties.Mask.UseMaskAsDisplayFormat = true;
        }

        /// <summary>
        /// Método CALTARIX para aplicar máscara de NCM.
        /// Este método configura o TextEdit para exibir e formatar valores
        /// correspondentes ao padrão de NCM brasileiro.
        /// </summary>
        /// <param name="textEdit">
        /// O TextEdit ao qual o método estende funcionalidades.
        /// Este parâmetro representa o componente onde será aplicada a máscara de NCM.
        /// </param>
        /// <remarks>
        /// A máscara utilizada corresponde ao padrão brasileiro de NCM: "\d{4}\.\d{2}\.\d{2}"
        /// Este padrão consiste em três grupos de números separados por pontos e será exibido da forma mais adequada.
        /// </remarks>
        public static void CALTARIX_Mascarar_NCM(this TextEdit textEdit)
        {
            // Define a máscara para o NCM
            textEdit.Properties.Mask.MaskType = MaskType.RegEx;
            // Only digits are accepted, in the form 1234.56.78.
            textEdit.Properties.Mask.EditMask = @"\d{4}\.\d{2}\.\d{2}";

            // Exibe o valor formatado após a edição
            textEdit.Properties.Mask.UseMaskAsDisplayFormat = true;
        }

        /// <summary>
        /// Método CALTARIX para limpar máscaras associadas ao TextEdit.
        /// Este método remove a máscara configurada e desabilita a exibição de valores
        /// no formato de máscara.
        /// </summary>
        /// <param name="textEdit">
        /// O TextEdit ao qual o método estende funcionalidades.
        /// Este parâmetro representa o componente cuja máscara será limpa/removida.
        /// </param>
        /// <remarks>
        /// A execução deste método define o tipo de máscara como nenhum (sem máscara)
        /// e desabilita a exibição de valores como máscara formatada.
        /// </remarks>
        public static void CALTARIX_Limpar_Mascara(this TextEdit textEdit)
        {
            // Remove a definição da máscara atual, definindo o tipo como sem máscara
            textEdit.Properties.Mask.MaskType = MaskType.None;

            // Desabilita a exibição do valor formatado de acordo com a máscara
            textEdit.Properties.Mask.UseMaskAsDisplayFormat = false;
        }



        /// <summary>
        /// Configura o TextEdit para aceitar e exibir apenas valores numéricos.
        /// </summary>
        /// <param name="textEdit">O TextEdit que será configurado.</param>
        /// <param name="bSelectAllOnFocus">
        /// Indica se todo o conteúdo será selecionado automaticamente ao focar o campo (padrão: true).
        /// </param>
        /// <param name="sEditMask">
        /// Formato de exibição, utilizado como padrão "#,###,###,##0.00".
        /// </param>
        /// <remarks>
        /// Este método define alinhamento à direita, máscara numérica e o formato de entrada/exibição.
        /// Também impede interação por via teclado para aumentar/diminuir valor (Spin). Ideal para campos de moeda ou numéricos gerais.
        /// </remarks>
        public static void CALTARIX_Ajustar_Campo_Numerico(this TextEdit textEdit, bool bSelectAllOnFocus = true, string sEditMask = "#,###,###,##0.00")
        {
            // Alinha o campo ao lado direito (texto do número)
            textEdit.Properties.Appearance.TextOptions.HAlignment = HorzAlignment.Far;

            // Define o tipo de máscara para valores numéricos (inputação limita a valores válidos)
            textEdit.Properties.Mask.MaskType = MaskType.Numeric;

            // Activa uso do formato de máscara para exibição
            textEdit.Properties.Mask.UseMaskAsDisplayFormat = true;

            // Define o formato EditMask (leitura e exibição de dados)
            textEdit.Properties.Mask.EditMask = sEditMask;

            // Inicializa o valor do campo como 0
            textEdit.EditValue = 0.0D;

            // Caso a configuração esteja ativada, selecione o texo inteiro ao focar no campo
            if (bSelectAllOnFocus)
            {
                // These handlers are added on every call, so calling the method twice on the same
                // editor attaches them twice. The lambdas capture textEdit, so the handlers keep
                // selecting text in that editor.
                textEdit.GotFocus += delegate (object s, EventArgs e) { textEdit.SelectAll(); };
                // Click also selects the text, because a click after focus would otherwise place
                // the caret and drop the selection that GotFocus made.
                textEdit.Click += delegate (object s, EventArgs e) { textEdit.SelectAll(); };
            }

            // Bloqueia incremento/decremento de valor via setas (spin)
            textEdit.Spin += delegate (object s, SpinEventArgs e) { e.Handled = true; };
        }


        /// <summary>
        /// Converte o valor do <see cref="TextEdit"/> para <see cref="decimal"/>.
        /// </summary>
        /// <param name="textEdit">
        /// O controle <see cref="TextEdit"/> que contém o valor a ser convertido para decimal.
        /// </param>
        /// <param name="valor_padrao">
        /// Valor decimal padrão que será retornado caso a conversão falhe ou o campo esteja vazio.
        /// </param>
        /// <returns>
        /// Retorna o valor convertido em <see cref="decimal"/> a partir do <see cref="TextEdit"/>.<br/>
        /// Caso a conversão falhe, retorna o valor especificado em <paramref name="valor_padrao"/>.
        /// </returns>
        /// <remarks>
        /// Este método utiliza o método de extensão <see cref="ExtString.CALTARIX_ToDecimal"/>
        /// para realizar a conversão segura da string para decimal.<br/>
        /// 
        /// Caso existam caracteres inválidos na string, será retornado o <paramref name="valor_padrao"/>.<br/>
        /// 
        /// Exemplos:<br/>
        /// 1. <c>textEdit.CALTARIX_ToDecimal()</c> → Retornará <c>0</c> se o campo estiver vazio.<br/>
        /// 2. <c>textEdit.CALTARIX_ToDecimal(25.75)</c> → Retornará <c>25.75</c> se o valor do campo for "abc".
        /// </remarks>
        public static decimal CALTARIX_ToDecimal(this TextEdit textEdit, decimal valor_padrao = 0, string cultureInfo = "")
        {
            // A null EditValue returns the default without any parsing. An empty string still goes
            // to the string conversion below.
            if (textEdit.EditValue == null) return valor_padrao;

            // Parsing, culture handling and the fallback to valor_padrao all happen in the string
            // extension. The value is first turned into text, so a boxed number is parsed from its
            // ToString() form.
            return textEdit.EditValue.ToString().CALTARIX_ToDecimal(valor_padrao, cultureInfo);
        }

        /// <summary>
        /// Converte o valor do <see cref="TextEdit"/> para <see cref="int"/>.
        /// </summary>
        /// <param name="textEdit">
        /// O controle <see cref="TextEdit"/> que contém o valor a ser convertido para int.
        /// </param>
        /// <param name="valor_padrao">
        /// Valor inteiro padrão que será retornado caso a conversão falhe ou o campo esteja vazio.
        /// </param>
        /// <returns>
        /// Retorna o valor convertido em <see cref="int"/> a partir do <see cref="TextEdit"/>.<br/>
        /// Caso a conversão falhe, retorna o valor especificado em <paramref name="valor_padrao"/>.
        /// </returns>
        /// <remarks>
        /// Este método utiliza o método de extensão <see cref="ExtString.CALTARIX_ToInt32"/>
        /// para realizar a conversão segura da string para inteiro.<br/>
        /// 
        /// Caso existam caracteres inválidos na string, será retornado o <paramref name="valor_padrao"/>.<br/>
        /// 
        /// Exemplos:<br/>
        /// 1. <c>textEdit.CALTARIX_ToInt32()</c> → Retornará <c>0</c> se o campo estiver vazio.<br/>
        /// 2. <c>textEdit.CALTARIX_ToInt32(25)</c> → Retornará <c>25</c> se o valor do campo for "abc".
        /// </remarks>
        public static int CALTARIX_ToInt32(this TextEdit textEdit, int valor_padrao = 0, string cultureInfo = "")
        {
            // A null EditValue returns the default without any parsing.
            if (textEdit.EditValue == null) return valor_padrao;

            // The value is converted to text before parsing, so the result depends on how the
            // string extension reads that text under cultureInfo.
            return textEdit.EditValue.ToString().CALTARIX_ToInt32(valor_padrao, cultureInfo);
        }
    }
}
