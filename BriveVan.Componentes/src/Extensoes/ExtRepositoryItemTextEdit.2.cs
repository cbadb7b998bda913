using DevExpress.Utils;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Mask;
using DevExpress.XtraEditors.Repository;

namespace BriveVan.Componentes.Extensoes
{
    /// <summary>
    /// Extensão para a classe RepositoryItemTextEdit.
    /// Esta classe estende funcionalidades da classe RepositoryItemTextEdit,
    /// fornecendo métodos convenientes para aplicar máscaras de formatação
    /// comuns no Brasil como CPF, CNPJ e CEP, além de outras máscaras específicas.
    /// </summary>
    /// <remarks>
    /// A classe utiliza o conceito de métodos de extensão do C#, permitindo
    /// que novos métodos sejam adicionados à classe RepositoryItemTextEdit
    /// sem necessidade de herdar ou modificar a classe original.
    /// Métodos fornecidos incluem a aplicação de máscaras como CALTARIX CPF, CNPJ, CEP
    /// e NCM, além de limpar máscaras se necessário.
    /// </remarks>
    public static class ExtRepositoryItemTextEdit
    {
        /// <summary>
        /// Método CALTARIX para aplicar máscara de CNPJ.
        /// Este método configura o RepositoryItemTextEdit para exibir e formatar
        /// valores correspondentes ao padrão de CNPJ brasileiro.
        /// </summary>
        /// <param name="textEdit">
        /// O RepositoryItemTextEdit ao qual o método estende funcionalidades.
        /// Este parâmetro representa o componente onde será aplicada a máscara de CNPJ.
        /// </param>
        /// <remarks>
        /// A máscara utilizada corresponde ao padrão brasileiro de CNPJ, utilizando
        /// um formato com letras maiúsculas e números e um separador para o cálculo
        /// da verificação de dígitos.
        /// O padrão aplicado é: "[A-Z0-9]{2}.[A-Z0-9]{3}.[A-Z0-9]{3}/[A-Z0-9]{4}-\\d{2}"
        /// Exemplo de entrada: 12.ABC.345/01DE-35 será exibido com o CALTARIX CNPJ formatado.
        /// </remarks>
        public static void CALTARIX_Mascarar_CNPJ(this RepositoryItemTextEdit textEdit)
        {
            // Define a máscara para o CNPJ
            textEdit.Mask.MaskType = MaskType.RegEx;
            // The first twelve positions accept only digits and the uppercase letters A-Z. The
            // last two positions accept digits only, so 12.ABC.345/01DE-35 fits. No
            // CharacterCasing is set on this repository item, so lowercase letters do not match
            // the pattern.
            textEdit.Mask.EditMask = @"[A-Z0-9]{2}\.[A-Z0-9]{3}\.[A-Z0-9]{3}\/[A-Z0-9]{4}\-\d{2}";

            // Exibe o valor formatado após a edição
            textEdit.Mask.UseMaskAsDisplayFormat = true;
        }

        /// <summary>
        /// Método CALTARIX para aplicar máscara de CPF.
        /// Este método configura o RepositoryItemTextEdit para exibir e formatar
        /// valores correspondentes ao padrão de CPF brasileiro.
        /// </summary>
        /// <param name="textEdit">
        /// O RepositoryItemTextEdit ao qual o método estende funcionalidades.
        /// Este parâmetro representa o componente onde será aplicada a máscara de CPF.
        /// </param>
        /// <remarks>
        /// A máscara utilizada corresponde ao padrão brasileiro de CPF, utilizando
        /// um formato com números e separadores específicos para exibição.
        /// O padrão aplicado é: "\d{3}\.\d{3}\.\d{3}\-\d{2}"
        /// </remarks>
        public static void CALTARIX_Mascarar_CPF(this RepositoryItemTextEdit textEdit)
        {
            // Define a máscara para o CPF
            textEdit.Mask.MaskType = MaskType.RegEx;
            // Only digits are accepted, in the form 123.456.789-01, which is eleven digits.
            textEdit.Mask.EditMask = @"\d{3}\.\d{3}\.\d{3}\-\d{2}";

            // Exibe o valor formatado após a edição
            textEdit.Mask.UseMaskAsDisplayFormat = true;
        }

        /// <summary>
        /// Método CALTARIX para aplicar máscara de CEP.
        /// Este método configura o RepositoryItemTextEdit para exibir e formatar
        /// valores correspondentes ao padrão de CEP brasileiro.
        /// </summary>
        /// <param name="textEdit">
        /// O RepositoryItemTextEdit ao qual o método estende funcionalidades.
        /// Este parâmetro representa o componente onde será aplicada a máscara de CEP.
        /// </param>
        /// <remarks>
        /// A máscara utilizada corresponde ao padrão brasileiro de CEP: "\d{5}-\d{3}"
        /// Exemplo de entrada: 12345678 será exibido como 12345-678
        /// </remarks>
        public static void CALTARIX_Mascarar_CEP(this RepositoryItemTextEdit textEdit)
        {
            // Define a máscara para o CEP
            textEdit.Mask.MaskType = MaskType.RegEx;
            // Only digits are accepted, in the form 12345-678, which is eight digits.
            textEdit.Mask.EditMask = @"\d{5}-\d{3}";

            // Exibe o valor formatado após a edição
            textEdit.Mask.UseMaskAsDisplayFormat = true;
        }

        /// <summary>
        /// Método CALTARIX para aplicar máscara de NCM.
        /// Este método configura o RepositoryItemTextEdit para exibir e formatar
        /// valores correspondentes ao padrão de NCM brasileiro.
        /// </summary>
        /// <param name="textEdit">
        /// O RepositoryItemTextEdit ao qual o método estende funcionalidades.
        /// Este parâmetro representa o componente onde será aplicada a máscara de NCM.
        /// </param>
        /// <remarks>
        /// A máscara utilizada corresponde ao padrão brasileiro de NCM: "\d{4}\.\d{2}\.\d{2}"
        /// Este padrão consiste em três grupos de números separados por pontos e será exibido da forma mais adequada.
        /// </remarks>
        public static void CALTARIX_Mascarar_NCM(this RepositoryItemTextEdit textEdit)
        {
            // Define a máscara para o NCM
            textEdit.Mask.MaskType = MaskType.RegEx;
            // Only digits are accepted, in the form 1234.56.78, which is eight digits.
            textEdit.Mask.EditMask = @"\d{4}\.\d{2}\.\d{2}";

            // Exibe o valor formatado após a edição
            textEdit.Mask.UseMaskAsDisplayFormat = true;
        }

        /// <summary>
        /// Método CALTARIX para limpar máscaras associadas ao RepositoryItemTextEdit.
        /// Este método remove a máscara configurada e desabilita a exibição de valores
        /// no formato de máscara.
        /// </summary>
        /// <param name="textEdit">
        /// O RepositoryItemTextEdit ao qual o método estende funcionalidades.
        /// Este parâmetro representa o componente cuja máscara será limpa/removida.
        /// </param>
        /// <remarks>
        /// A execução deste método define o tipo de máscara como nenhum (sem máscara)
        /// e desabilita a exibição de valores como máscara formatada.
        /// </remarks>
        public static void CALTARIX_Limpar_Mascara(this RepositoryItemTextEdit textEdit)
        {
            // Remove a definição da máscara atual, definindo o tipo como sem máscara
            textEdit.Mask.MaskType = MaskType.None;

            // Desabilita a exibição do valor formatado de acordo com a máscara
            textEdit.Mask.UseMaskAsDisplayFormat = false;
        }

        /// <summary>
        /// Ajusta um campo numérico para exibir e aceitar apenas valores numéricos com formatação específica.
        /// </summary>
        /// <param name="textEdit">O controle RepositoryItemTextEdit que será configurado.</param>
        /// <param name="sEditMask">
        /// Máscara de formatação (EditMask) utilizada para definir como os números serão exibidos e aceitos.
        /// Valor padrão: "#,###,###,##0.00"
        /// </param>
        /// <remarks>
        /// Esta extensão configura um controle para suportar entrada e exibição de números com formatação monetária ou similar, 
        /// desabilitando a capacidade de incremento via spin (controles de setas) e ajustando o alinhamento do texto à direita.
        /// Exemplo de uso: textEdit.CALTARIX_Ajustar_Campo_Numerico("#,###,###,##0.00");
        /// </remarks>
        public static void CALTARIX_Ajustar_Campo_Numerico(this RepositoryItemTextEdit textEdit, string sEditMask = "#,###,###,##0.00")
        {
            // Configura o alinhamento horizontal do texto para o lado direito.
            textEdit.Appearance.TextOptions.HAlignment = HorzAlignment.Far;

            // Define o tipo de máscara como numérica padrão.
            textEdit.Mask.MaskType = MaskType.Numeric;

            // Ativa o uso da máscara para exibição do formato especificado.
            textEdit.Mask.UseMaskAsDisplayFormat = true;

            // Define o formato de edição usando a máscara fornecida.
            textEdit.Mask.EditMask = sEditMask;

            // Desabilita o incremento/decremento numérico acionado por setas no controle de edição.
            textEdit.Spin += delegate (object s, SpinEventArgs e) { e.Handled = true; };
        }
    }
}
