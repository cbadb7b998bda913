using System;

namespace CALTARIX.SPED.Std
{
    /// <summary>
    /// Shared tables and checks used by the record classes. A record writes an enum here by its
    /// numeric value, so each member's number is the code that appears in the field.
    /// </summary>
    public static class Util
    {
        #region Enums capa compartilhados
        /// <summary>
        /// 0-Blocos com dados informados; 1-Bloco sem dados informados
        /// </summary>
        public enum eIND_MOV
        {
            /// <summary>
            /// Members are numbered implicitly from 0, so inserting or reordering them changes the
            /// code written. Registro_0001 writes this value as "0" or "1".
            /// </summary>
            Bloco_com_dados_informados,
            Bloco_sem_dados_informados
        }
        #endregion

        /// <summary>
        /// Accepted state abbreviations, all upper case. Lookups use case-sensitive string
        /// equality, so callers trim and upper-case their input first.
        /// </summary>
        internal static string[] dadosUF = {"AC", "AL", "AM", "AP", "BA", "CE", "DF", "ES", "GO", "MA", "MG", "MS",
                                            "MT", "PA", "PB", "PE", "PI", "PR", "RJ", "RN", "RO", "RR", "RS", "SC", "SE",
                                            "SP", "TO"};

        /// <summary>
        /// Only an exact match in dadosUF passes. Null, empty or lower-case input such as "sp"
        /// returns false.
        /// </summary>
        internal static bool Is_UF_Valida(string sUF)
        {
            for (short a = 0; a < dadosUF.Length; a++)
            {
                if (dadosUF[a].Equals(sUF))
                    return true;
            }
            return false;
        }

        /// <summary>
        /// A valid ICMS CST is three characters: an origin from dadosCST_ICMS_ORIGEM followed by a
        /// two-character code from dadosCST_ICMS. For example, "010" and "260" pass, while "300"
        /// fails on the origin.
        /// </summary>
        internal static string[] dadosCST_ICMS_ORIGEM = { "0", "1", "2" };
        internal static string[] dadosCST_ICMS = { "00", "10", "20", "30", "40", "41", "50", "51", "60", "70", "90" };

        /// <summary>
        /// Length is read first, so null throws NullReferenceException instead of returning false.
        /// Any length other than 3 returns false before the table scan.
        /// </summary>
        internal static bool Is_CST_ICMS_Valida(string sCST)
        {
            if (sCST.Length != 3)
                return false;

            for (short a = 0; a < dadosCST_ICMS_ORIGEM.Length; a++)
            {
                for (short b = 0; b < dadosCST_ICMS.Length; b++)
                {
                    // Tests every origin/code pair, at most 3 × 11 combinations. The length check
                    // above keeps Substring(1, 2) in range.
                    if (dadosCST_ICMS_ORIGEM[a].Equals(CALTARIX.Funcoes.Texto.Pegar_Esquerda(sCST, 1)) & dadosCST_ICMS[b].Equals(sCST.Substring(1, 2)))
                        return true;
                }
            }
            return false;
        }

        internal static string[] dadosCST_IPI = { "00", "01", "02", "03", "04", "05", "49", "50", "51", "52", "53", "54", "55", "99" };

        /// <summary>
        /// Requires exactly two characters. Null throws on the Length check instead of returning
        /// false.
        /// </summary>
        internal static bool Is_CST_IPI_Valida(string sCST)
        {
            if (sCST.Length != 2)
                return false;

            for (short a = 0; a < dadosCST_IPI.Length; a++)
            {
                if (dadosCST_IPI[a].Equals(sCST))
                    return true;
            }
            return false;
        }

        internal static string[] dadosCST_PIS_COFINS = { "01", "02", "03", "04", "05", "06", "07", "08", "09", "49",
                                                     "50", "51", "52", "53", "54", "55", "56", "60", "61", "62",
                                                     "63", "64", "65", "66", "67", "70", "71", "72", "73", "74", "75",
                                                     "98", "99"};

        /// <summary>
        /// Unlike the ICMS and IPI checks, there is no length test here. Null or any string not in
        /// the table returns false.
        /// </summary>
        internal static bool Is_CST_PIS_COFINS_Valida(string sCST)
        {
            for (short a = 0; a < dadosCST_PIS_COFINS.Length; a++)
            {
                if (dadosCST_PIS_COFINS[a].Equals(sCST))
                    return true;
            }
            return false;
        }

        /// <summary>
        /// 0-Mensal 1-Decendial
        /// </summary>
        public enum eIND_APUR
        {
            Mensal,
            Decendial,
            // The names 030 SPED/ICMS_IPI.3.2.cs uses for the same values.
            MENSAL = Mensal
        }

        /// <summary>
        /// 1-Base de calculo do crédito = Receita Bruta Exclusiva 2-Base de cálculo de crédito = Receita Bruta + Remunerações*
        /// </summary>
        public enum eCOD_INC_TRIB
        {
            /// <summary>
            /// Values start at 1, so a default-initialised field of this type holds 0, which
            /// matches no member.
            /// </summary>
            Base_Receita_Bruta_Exclusiva = 1,
            Base_Receita_Bruta_e_Remuneracoes = 2
        }

        /// <summary>
        /// 0-Operação de aquisição com direito a crédito vinculada exclusivamente a Receita Tributada no Mercado Interno 1-Operação de Importação com direito a crédito vinculada exclusivamente a Receita Tributada no Mercado Interno
        /// </summary>
        public enum eIND_ORIG_CRED
        {
            Operacao_no_Mercador_Interno,
            Operacao_de_Importacao,
            // The names 030 SPED/EFD_CONTRIBUICOES/CONTRIBUICOES.cs uses for the same values.
            Mercado_Interno = Operacao_no_Mercador_Interno
        }

        /// <summary>
        /// 0-Entrada 1-Saída
        /// </summary>
        public enum eIND_OPER
        {
            Entrada,
            Saida,
            // The names 030 SPED/ICMS_IPI.3.2.cs uses for the same values.
            ENTRADA = Entrada,
            SAIDA = Saida
        }

        /// <summary>
        /// 0-Emissão própria 1-Terceiros
        /// </summary>
        public enum eIND_EMIT
        {
            Emissao_Propria,
            Terceiros,
            // The names 030 SPED/CONTRIBUICOES.cs and ICMS_IPI*.cs uses for the same values.
            EmissaoPropria = Emissao_Propria,
            Propria = Emissao_Propria,
            PROPRIA = Emissao_Propria,
            TERCEIROS = Terceiros
        }

        /// <summary>
        /// 0-Documento Regular 1-Documento regular extemporâneo 2-Documento cancelado 3-Documento cancelado extemporâneo 4-NFe denegada 5-NFe inválida ou CT-e Numeração Inutilizada 6-Documento Fiscal Complementar 7-Documento Fiscal Complementar Extemporâneo 8-Documento Fiscal emitido com base em Regime Especial ou Norma Específica
        /// </summary>
        public enum eCOD_SIT
        {
            /// <summary>
            /// Codes 0 to 8 follow declaration order, so a new member must go at the end to keep
            /// the existing codes.
            /// </summary>
            Documento_Regular,
            Documento_Regular_Extemporaneo,
            Documento_Cancelado,
            Documento_Cancelado_Extemporaneo,
            NFe_ou_CTe_Denegada,
            NFe_ou_CTe_Numeracao_Inutilizada,
            Documento_Fiscal_Complementar,
            Documento_Fiscal_Complementar_Extemporaneo,
            Documento_Fiscal_Emitido_Em_Regime_Especial_ou_Norma_Especifica,
            // The names 030 SPED/CONTRIBUICOES.cs and ICMS_IPI*.cs uses for the same values.
            Cancelado = Documento_Cancelado,
            Documento_regular = Documento_Regular,
            DOCUMENTO_REGULAR = Documento_Regular,
            Emitido_Escrit = Documento_Regular,
            Normal___Escriturada = Documento_Regular
        }

        /// <summary>
        /// 0-Declaração de Importação 1-Declaração Simplificada de Importação 2-Declaração Única de Importação
        /// </summary>
        public enum eCOD_DOC_IMP
        {
            Declaracao_de_Importacao,
            Declaracao_Simplificada_de_Importacao,
            Declaracao_Unica_de_Importacao
        }

        /// <summary>
        /// 0-Declaração de Exportação 1-Declaração Simplificada de Exportação 2-Declaração Única de Exportação
        /// </summary>
        public enum eIND_DOC
        {
            Declaracao_de_Exportacao,
            Declaracao_Simplificada_de_Exportacao,
            Declaracao_Unica_de_Exportacao
        }

        /// <summary>
        /// 0-Próprio em seu poder 1-Próprio em posse de terceiros 2-De terceiros em posse do informante
        /// </summary>
        public enum eIND_EST
        {
            Proprio_Em_Seu_Poder,
            Proprio_Em_Posse_de_Terceiros,
            Terceiros_Em_Posse_do_Informante
        }

        /// <summary>
        /// 0-À vista 1-A prazo 2-Outros 9-Sem pagamento
        /// </summary>
        public enum eIND_PGTO
        {
            /// <summary>
            /// Explicit values are needed because 9 follows 2. The cast to int gives the code
            /// directly.
            /// </summary>
            A_Vista = 0,
            A_Prazo = 1,
            Outros = 2,
            Sem_Pagamento = 9
        }

        /// <summary>
        /// 0-Sefaz 1-Justiça Federal 2-Justiça Estadual 3-Secretaria da Receita Federal do Brasil 9-Outros
        /// </summary>
        public enum eIND_PROC
        {
            /// <summary>
            /// Explicit values are needed because 9 follows 3.
            /// </summary>
            Sefaz = 0,
            Justiça_Federal = 1,
            Justiça_Estadual = 2,
            Secretaria_da_Receita_Federal_do_Brasil = 3,
            Outros = 9
        }

        /// <summary>
        /// 1-No final do período 2-Na mudança de forma de tributação da mercadoria (ICMS) 3-Na solicitação da baixa cadastral, paralisação temporária e outras situações 4-Na alteração de regime de pagamento (condição do contribuinte) 5-Por determinação dos fiscos
        /// </summary>
        public enum eMOT_INV
        {
            /// <summary>
            /// Starts at 1, so a default value of 0 is not a member.
            /// </summary>
            No_Final_do_Período = 1,
            Na_Mudança_de_forma_de_tributacao_da_mercadoria_ICMS = 2,
            Na_Solicitacao_da_baixa_cadastral_Paralisação_temporaria_e_outras_situacoes = 3,
            Na_alteracao_de_regime_de_pagamento_Condicao_do_contribuinte = 4,
            Por_determinacao_dos_fiscos = 5
        }

        /// <summary>
        /// 1-Aquisição de bens para revenda 2-Aquisição de bens utilizados como insumo 3-Aquisição de serviços utilizados como insumo 4-Energia elétrica e térmica, inclusive sob a forma de vapor 5-Alugueis de prédios 6-Aluguéis de máquinas e equipamentos 7-Armazenagem de mercadoria e frete na operação de venda 8-Contraprestações de arrendamento mercantil 9-Máquinas, equipamentos e outros bens incorporados ao ativo imobilizado (crédito sobre encargos de depreciação) 10-Máquinas, equipamentos e outros bens incorporados ao ativo imobilizado (crédito com base no valor de aquisição) 11-Amortização e Depreciação de edificações e benfeitorias em imóveis 12-Devolução de Vendas Sujeitas à Incidência Não-Cumulativa 13-Outras Operações com Direito a Crédito 14-Atividade de Transporte de Cargas - Subcontratação 15-Atividade Imobiliária - Custo Incorrido de Unidade Imobiliária 16-Atividade Imobiliária – Custo Orçado de unidade não concluída 17-Atividade de Prestação de Serviços de Limpeza, Conservação e Manutenção - vale-transporte, vale-refeição ou vale-alimentação, fardamento ou uniforme 18-Estoque de abertura de bens
        /// </summary>
        public enum eNAT_BC_CRED
        {
            /// <summary>
            /// Members 9 and 10 differ in name only by the accent in "Máquinas". Choose between
            /// them by numeric code, not by name.
            /// </summary>
            Aquisicao_de_bens_para_revenda = 1,
            Aquisicao_de_bens_utilizados_como_insumo = 2,
            Aquisicao_de_servicos_utilizados_como_insumo = 3,
            Energia_eletrica_e_termica_inclusive_sob_a_forma_de_vapor = 4,
            Alugueis_de_predios = 5,
            Alugueis_de_maquinas_e_equipamentos = 6,
            Armazenagem_de_mercadoria_e_frete_na_operacao_de_venda = 7,
            Contraprestacoes_de_arrendamento_mercantil = 8,
            Máquinas_equipamentos_e_outros_bens_incorporados_ao_ativo_imobilizado = 9,
            Maquinas_equipamentos_e_outros_bens_incorporados_ao_ativo_imobilizado = 10,
            Amortizacao_e_Depreciacao_de_edificacoes_e_benfeitorias_em_imoveis = 11,
            Devolucao_de_Vendas_Sujeitas_a_Incidencia_Nao_Cumulativa = 12,
            Outras_Operacoes_com_Direito_a_Credito = 13,
            Atividade_de_Transporte_de_Cargas = 14,
            Atividade_Imobiliaria_Custo_Incorrido_de_Unidade_Imobiliaria = 15,
            Atividade_Imobiliária_Custo_Orçado_de_unidade_não_concluida = 16,
            Atividade_de_Prestacao_de_Servicos_de_Limpeza_Conservação_Manutencao = 17,
            Estoque_de_abertura_de_bens = 18
        }

        /// <summary>
        /// 0-Exportação Direta 1- Exportação Indireta
        /// </summary>
        public enum eNAT_EXP
        {
            Exportacao_Direta,
            Exportacao_Indireta
        }

        /// <summary>
        /// 0-Mercadoria para revenda 1-Matéria-prima 2-Embalagem 3-Produto em Processo 4-Produto Acabado 5-Subproduto 6-Produto Intermediário 7-Material de Uso e Consumo 8-Ativo Imobilizado 9-Serviços 10-Outros insumos 99-Outras
        /// </summary>
        public enum eTIPO_ITEM
        {
            /// <summary>
            /// Implicit numbering runs from 0 up to Outros_Insumos, which is 10. Outras is pinned
            /// to 99. Adding a member before Outros_Insumos would shift its code away from 10.
            /// </summary>
            Mercadoria_para_Revenda,
            Materia_Prima,
            Embalagem,
            Produto_em_Processo,
            Produto_Acabado,
            Subproduto,
            Produto_Intermediario,
            Material_de_Uso_e_Consumo,
            Ativo_Imobilizado,
            Servicos,
            Outros_Insumos,
            Outras = 99
        }

        /// <summary>
        /// 0-Item de propriedade do informante e em seu poder 1-Item de propriedade do informante em posse de terceiros 2-Item de propriedade de terceiros em posse do informante
        /// </summary>
        public enum eIND_PROP
        {
            Item_de_propriedade_do_informante_e_em_seu_poder,
            Item_de_propriedade_do_informante_em_posse_de_terceiros,
            Item_de_propriedade_de_terceiros_em_posse_do_informante
        }

        /// <summary>
        /// 1-correção de apontamento de produção e/ou consumo relativo aos Registros K230 e K235 2-correção de apontamento de produção e/ou consumo relativo aos Registros K250 e K255 3-correção de apontamento de desmontagem e/ou consumo relativo aos Registros K210 e K215 4-correção de apontamento de reprocessamento/reparo e/ou consumo relativo aos Registros K260 e K265 5-correção de apontamento de movimentação interna relativo ao Registro K220; correção de apontamento de produção relativo ao Registro K291 6-correção de apontamento de consumo relativo ao Registro K292; correção de apontamento de produção relativo ao Registro K301 7-correção de apontamento de consumo relativo ao Registro K302
        /// </summary>
        public enum eORIGEM
        {
            /// <summary>
            /// Codes 1 to 7 are explicit, and 0 is not a member.
            /// </summary>
            correcao_de_apontamento_de_producao_e_ou_consumo_relativo_aos_Registros_K230_K235 = 1,
            correcao_de_apontamento_de_producao_e_ou_consumo_relativo_aos_Registros_K250_K255 = 2,
            correcao_de_apontamento_de_desmontagem_e_ou_consumo_relativo_aos_Registros_K210_K215 = 3,
            correcao_de_apontamento_de_reprocessamento_reparo_e_ou_consumo_relativo_aos_Registros_K260_K265 = 4,
            correcao_de_apontamento_de_movimentacao_interna_relativo_ao_Registro_K220_correcao_de_apontamento_de_producao_relativo_ao_Registro_K291 = 5,
            correcao_de_apontamento_de_consumo_relativo_ao_Registro_K292_correcao_de_apontamento_de_producao_relativo_ao_Registro_K301 = 6,
            correcao_de_apontamento_de_consumo_relativo_ao_Registro_K302 = 7
        }

        /// <summary>
        /// Códigos válidos da Tabela 4.2.7 - Tipos de Conhecimento de Transporte
        /// </summary>
        public enum eTP_CHC
        {
            /// <summary>
            /// Codes 5 and 15 are absent, and the values jump to 91–93 and 99. Every member here
            /// must keep its explicit number.
            /// </summary>
            AWB =  1,
            MAWB = 2,
            HAWB = 3,
            COMAT = 4,
            R_EXPRESSAS = 6,
            ETIQ_REXPRESSAS = 7,
            HR_EXPRESSAS = 8,
            AV7 = 9,
            BL = 10,
            MBL = 11,
            HBL = 12,
            CRT = 13,
            DSIC = 14,
            COMAT_BL = 16,
            RWB = 17,
            HRWB = 18,
            TIF_DTA = 19,
            CP2 = 20,
            NAO_IATA = 91,
            MNAO_IATA = 92,
            HNAO_IATA = 93,
            OUTROS = 99
        }

        /// <summary>
        /// 0 - Executado no País 1 - Executado no Exterior
        /// </summary>
        public enum eLOC_EXE_SERV
        {
            Executado_no_Pais,
            Executado_no_Exterior
        }

        /// <summary>
        /// Tipo de Conhecimento de Transporte Eletrônico 0-Normal 1- Complementar 2- Anulação 3- Substituto
        /// </summary>
        public enum eTP_CTE
        {
            /// <summary>
            /// Implicit numbering gives 0 to 3 in declaration order.
            /// </summary>
            CTe_Normal,
            CTe_Complemento_de_Valores,
            CTe_Anulação_de_Valores,
            CTe_Substituto
        }

        /// <summary>
        /// 0- Sem operações com ST  1- Com operações de ST
        /// </summary>
        public enum eIND_MOV_ST
        {
            Sem_Operacoes_Com_ST,
            Com_Operacoes_de_ST
        }

        /// <summary>
        /// 0-Por conta do emitente; 1-Por conta do destinatário/remetente; 2-Por conta de terceiros; 9-Sem cobrança de frete;
        /// </summary>
        public enum eIND_FRT
        {
            /// <summary>
            /// Explicit values are needed because 9 follows 2.
            /// </summary>
            Por_conta_do_emitente = 0,
            Por_conta_do_destinatario_remetente = 1,
            Por_conta_de_terceiros = 2,
            Sem_cobranca_de_frete = 9,
            // The names 030 SPED/CONTRIBUICOES.cs and ICMS_IPI*.cs uses for the same values.
            Contratacao_Pelo_Emitente = Por_conta_do_emitente,
            Contratacao_Pelo_Destinatario = Por_conta_do_destinatario_remetente,
            Contratacao_Por_Terceiros = Por_conta_de_terceiros,
            Sem_Cobranca_De_Frete = Sem_cobranca_de_frete,
            Por_Conta_Do_Emitente = Por_conta_do_emitente,
            Por_Conta_Do_Destinatario = Por_conta_do_destinatario_remetente,
            Por_conta_do_destinatario = Por_conta_do_destinatario_remetente,
            Por_Conta_De_Terceiros = Por_conta_de_terceiros
        }
    }
}
