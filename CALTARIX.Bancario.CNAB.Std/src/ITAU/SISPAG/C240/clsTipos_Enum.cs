namespace CALTARIX.Bancario.CNAB.Std.ITAU.SISPAG.C240
{
    public class clsTipos_Enum
    {
        /// <summary>
        /// Códigos dos novos tipos de serviço, constantes do arquivo REMESSA.
        /// </summary>
        public enum eTipo_Servico
        {
            /// <summary>
            /// 20 - Pagamento fornecedor – atende: Crédito em conta corrente, poupança, DOC, TED, Fin./PIS-PASEP, 
            /// extrato abertura/encerramento de conta poupança, contas com emissão de avisos, 
            /// emissão para retirada, multa, aviso para o Favorecido (AAF), crédito em liquidação, DARF eletrônico, 
            /// GPS – Guia de Previdência Social e Código de Barras (Agosto/2007)
            /// </summary>
            Pagamento_Fornecedor = 20,
            /// <summary>
            /// 30 - Pagamento de Salário - atende: Crédito em conta corrente, poupança, DOC, TED, Fin./PIS-PASEP, 
            /// extrato abertura/encerramento de conta poupança, confirmação de pagamento pelo Favorecido, 
            /// crédito em liquidação, aviso para o Favorecido (AAF), DARF eletrônico e Código de Barras (Agosto/2007)
            /// </summary>
            Pagamento_Salario = 30,
            /// <summary>
            /// 98 - Pagamento de Diversos - atende: Crédito em conta corrente, poupança, DOC, TED, Fin./PIS-PASEP, 
            /// extrato abertura/encerramento de conta poupança, contas com emissão de avisos, emissão para forneciment
            /// o (EMF), multa, aviso para o Favorecido, comprovante de quitação de avisos, contabilização na C/C, 
            /// contabilização campo a campo, crédito em liquidação, débito em conta, débito vinculado, 
            /// rateio autorizado, reserva, IRF, DARF eletrônico, GPS – Guia de Previdência Social, Código de Barras, 
            /// ISS, Cheques, Aviso ao Sacado, (Agosto/2007)
            /// </summary>
            Pagamento_Diversos = 98
        }


        /// <summary>
        /// Códigos dos novos tipos de pagamento, constantes do arquivo REMESSA.
        /// </summary>
        public enum eTipo_Pagamento
        {
            /// <summary>
            /// 10- Dividendos
            /// </summary>
            DIVIDENDOS = 10,
            /// <summary>
            /// 15 - Dividendos / Debêntures
            /// </summary>
            DEBENTURES = 15,
            /// <summary>
            /// 20 - Fornecedores
            /// </summary>
            FORNECEDORES = 20,
            /// <summary>
            /// 22 - Tributos
            /// </summary>
            TRIBUTOS = 22,
            /// <summary>
            /// 30 - Salários
            /// </summary>
            SALARIOS = 30,
            /// <summary>
            /// 40 - Fundos de investimentos
            /// </summary>
            FUNDOS_DE_INVESTIMENTOS = 40,
            /// <summary>
            /// 50 - Sinistros de seguros
            /// </summary>
            SINISTROS_DE_SEGUROS = 50,
            /// <summary>
            /// 60 - Despesas viajante em trânsito
            /// </summary>
            DESPESAS_VIAJANTE_EM_TRANSITO = 60,
            /// <summary>
            /// 80 - Representantes autorizados
            /// </summary>
            REPRESENTANTES_AUTORIZADOS = 80,
            /// <summary>
            /// 90 - Benefícios
            /// </summary>
            BENEFICIOS = 90,
            /// <summary>
            /// 98 - Diversos
            /// </summary>
            DIVERSOS = 98
        }

        /// <summary>
        /// Códigos dos novos tipos de formas de pagamento, constantes do arquivo REMESSA.
        /// </summary>
        public enum eForma_Pagamento
        {
            /// <summary>
            /// 30 - Boleto Itaú
            /// </summary>
            Boleto_Itau = 30,
            /// <summary>
            /// 31 - Boleto Outros Bancos
            /// </summary>
            Boleto_Outros_Bancos = 31
        }

        /// <summary>
        /// Códigos dos novos tipos de formas de pagamento para as ocorrências válidas no header do tipo ON, constantes do arquivo REMESSA.
        /// </summary>
        public enum eHeader_Lote_ON_Forma_Pagamento
        {
            /// <summary>
            /// 11 - Sem Código de Barras
            /// </summary>
            Sem_Codigo_Barras = 11,
            /// <summary>
            /// 16 - Tributo – DARF Normal
            /// </summary>
            Tributo_DARF_Normal = 16,
            /// <summary>
            /// 17 - Tributo – GPS (Guia da Previdência Social)
            /// </summary>
            Tributo_GSP = 17,
            /// <summary>
            /// 18 - Tributo – DARF Simples
            /// </summary>
            Tributo_DARF_Simples = 18,
            /// <summary>
            /// 21 - Tributo DARJ
            /// </summary>
            Tributo_DARJ = 21,
            /// <summary>
            /// 22 - GARE – SP ICMS
            /// </summary>
            Tributo_GARE_SP_ICMS = 22,
            /// <summary>
            /// 23 - GARE – SP – DR
            /// </summary>
            Tributo_GARE_SP_DR = 23,
            /// <summary>
            /// 24 - GARE – SP ITCMD
            /// </summary>
            Tributo_GARE_SP_ITCMD = 24
        }

        /// <summary>
        /// Códigos noem dos movimentos de remessa, constantes do arquivo REMESSA.
        /// </summary>
        public enum eCodigo_Instrucao_Movimento
        {
            /// <summary>
            /// Inclusao
            /// </summary>
            Inclusao = 0,
            /// <summary>
            /// Exclusao O movimento apenas efetua a exclusão do movimento mais recente associado ao 
            /// mesmo Nosso Número. Não efetua exclusão de arquivo anterior. Registro “Detalhe” P, Q e R
            /// </summary>
            Exclusao = 99
        }

        /// <summary>
        /// Códigos de câmaras trocas para HEADER LOTE.
        /// </summary>
        public enum eCodigo_Camara_Centralizadora
        {
            /// <summary>
            /// TED
            /// </summary>
            TED = 018,
            /// <summary>
            /// DOC
            /// </summary>
            DOC = 700,
            /// <summary>
            /// Nenhum
            /// </summary>
            NENHUM = 000
        }

        /// <summary>
        /// Códigos de câmaras trocas para HEADER LOTE
        /// </summary>
        public enum eCodigo_Camara_Centralizadora_Deposito_Judicial
        {
            /// <summary>
            /// TED
            /// </summary>
            TED = 018,
            /// <summary>
            /// DOC
            /// </summary>
            DOC = 700,
            /// <summary>
            /// TED
            /// </summary>
            TED_2 = 988
        }

        /// <summary>
        /// Códigos de identificação código de tributos. 
        /// </summary>
        public enum eCodigo_Identificacao_Tributo
        {
            /// <summary>
            /// GARE - SP - ICMS
            /// </summary>
            GARE_SP_ICMS = 22,
            /// <summary>
            /// GARE - SP - Dívida Ativa e Multas
            /// </summary>
            GARE_SP_DR = 23,
            /// <summary>
            /// GARE - SP - ITCMD
            /// </summary>
            GARE_SP_ITCMD = 24
        }

        /// <summary>
        /// Código de receita/tributo. 
        /// </summary>
        public enum eCodigo_Receita_Tributo
        {
            /// <summary>
            /// CNPJ Número de Inscrição do Contribuinte na Receita Federal do Brasil
            /// </summary>
            CNPJ = 1,
            /// <summary>
            /// CPF Número de Inscrição do Contribuinte na Receita Federal do Brasil
            /// </summary>
            CPF = 2,
            /// <summary>
            /// NIT/PIS/PASEP Número de Inscrição do Trabalhador no PIS/PASEP
            /// </summary>
            NIT_PIS_PASEP = 3,
            /// <summary>
            /// CEI Número de Inscrição no Cadastro Específico do INSS
            /// </summary>
            CEI = 4,
            /// <summary>
            /// NB Número do Benefício no Instituto Nacional do Seguro Social
            /// </summary>
            NB = 6,
            /// <summary>
            /// Número do Título Número do Processo Administrativo ou Judicial Formatar 20 posições alinhando à esquerda.
            /// </summary>
            Numero_Titulo = 7,
            /// <summary>
            /// DEBCAD Número de Discriminação do Crédito e Débito referente à autuação fiscal efetuada
            /// </summary>
            DEBCAD = 8,
            /// <summary>
            /// Referência Número de Referência (informações complementares, validação do repasse, etc)
            /// </summary>
            Referencia = 9
        }


        /// <summary>
        /// Códigos de movimento de remessa.
        /// </summary>
        public enum eCodigo_Movimento_Remessa
        {
            /// <summary>
            /// Inclusao por nossa responsabilidade
            /// </summary>
            Inclusao = 0,
            /// <summary>
            /// Exclusao O movimento apenas efetua a exclusão do movimento mais recente associado ao mesmo Nosso Número. 
            /// Não efetua exclusão de arquivo anterior 	Registro “Detalhe” P
            /// </summary>
            Exclusao = 99
        }

        /// <summary>
        /// Códigos de tipo de identificação código de tributos.
        /// </summary>
        public enum eTipo_Identificacao_Contribuinte
        {
            /// <summary>
            /// 1 - CNPJ Número de Inscrição do Contribuinte na Receita Federal do Brasil
            /// </summary>
            CNPJ = 1,
            /// <summary>
            /// 2 - CPF Número de Inscrição do Contribuinte na Receita Federal do Brasil
            /// </summary>
            CPF = 2,
            /// <summary>
            /// 3 - NIT/PIS/PASEP Número de Inscrição do Trabalhador no PIS/PASEP
            /// </summary>
            NIT_PIS_PASEP = 3,
            /// <summary>
            /// 4 - CEI Número de Inscrição no Cadastro Específico do INSS
            /// </summary>
            CEI = 4,
            /// <summary>
            /// 6 - NB Número do Benefício no Instituto Nacional do Seguro Social
            /// </summary>
            NB = 6,
            /// <summary>
            /// 7 - Número do Título Número do Processo Administrativo ou Judicial Formatar 20 posições alinhando à esquerda
            /// </summary>
            Numero_Titulo = 7,
            /// <summary>
            /// 8 - DEBCAD Número de Discriminação do Crédito e Débito referente à autuação fiscal efetuada
            /// </summary>
            DEBCAD = 8,
            /// <summary>
            /// 9 - Referência Número de Referência (informações complementares, validação do repasse, etc)
            /// </summary>
            Referencia = 9
        }

        /// <summary>
        /// Tipo de movimento enviado na interligação Site Itaú / FD. 
        /// </summary>
        public enum eTipo_Movimento
        {
            /// <summary>
            /// 0 - Inclusão de pagamento
            /// </summary>
            Inclusao_de_pagamento = 0,
            /// <summary>
            /// 1 - CPF
            /// </summary>
            CPF = 1,
            /// <summary>
            /// 2 - CNPJ completo
            /// </summary>
            CNPJ_completo = 2,
            /// <summary>
            /// 3 - CNPJ raiz
            /// </summary>
            CNPJ_raiz = 3,
            /// <summary>
            /// 4 - Inclusão de Demonstrativo
            /// </summary>
            Inclusãao_de_Demonstrativo = 4,
            /// <summary>
            /// 512 - Alteração do Demonstrativo de Pagamentos Holerite  
            /// </summary>
            Alteracao_do_Demonstrativo_de_Pagamentos_Holerite = 512,
            /// <summary>
            /// 517 - Alteração de Valor do Pagamento
            /// </summary>
            Alteracao_de_Valor_do_Pagamento = 517,
            /// <summary>
            /// 519 - Alteração da Data de Pagamento
            /// </summary>
            Alteracao_da_Data_de_Pagamento = 519,
            /// <summary>
            /// 998 - Exclusão de Demonstrativo
            /// </summary>
            Exclusão_do_Demonstrativo = 998,
            /// <summary>
            /// 999 - Exclusão de pagamento incluído
            /// </summary>
            Exclusão_de_pagamento_incluído = 999
        }

        /// <summary>
        /// Tipo de forma de lançamento.
        /// </summary>
        public enum eTipo_Forma_Lancamento
        {
            /// <summary>
            /// 01 – Crédito em Conta Corrente
            /// </summary>
            Conta_Corrente = 01,
            /// <summary>
            /// 03 – DOC / TED
            /// </summary>
            DOC_TED = 03,
            /// <summary>
            ///05 – Crédito em Conta Poupança
            /// </summary>
            Poupanca = 05,
            /// <summary>
            /// TED para conta de outra titularidade
            /// </summary>
            TED_Outra_Titularidade = 41,
            /// <summary>
            /// TED para conta de mesma titularidade
            /// </summary>
            TED_Mesma_Titularidade = 43,
        }

        /// <summary>
        /// Tipo de arquivo. 
        /// </summary>
        public enum eTipo_Arquivo
        {
            /// <summary>
            /// 1-Remessa
            /// </summary>
            Arquivo_Remessa = 1,
            /// <summary>
            /// 2-Retorno
            /// </summary>
            Arquivo_Retorno = 2
        }

        /// <summary>
        /// Tipo de inscrição. 
        /// </summary>
        public enum eTipo_Inscricao
        {
            /// <summary>
            /// 0-NAO
            /// </summary>
            NAO = 0,
            /// <summary>
            /// 1-CPF
            /// </summary>
            CPF = 1,
            /// <summary>
            /// 2-CNPJ
            /// </summary>
            CNPJ = 2
        }

    }
}
