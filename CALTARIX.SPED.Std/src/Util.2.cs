/*
 * Shared enumerations and lookup tables for the record classes. Records write an enum by
 * converting it to an integer, as Registro_0000.ToString does, so each member's underlying number
 * is what appears in the file. That makes explicit assignments and gaps in the numbering
 * significant. The internal arrays list the accepted codes, and the Is_*_Valida helpers do linear,
 * exact, case-sensitive lookups in them.
 */
using System;

namespace CALTARIX.SPED.Std
{
    public static class Util
    {
        public enum eCOD_DOC_IMP
        {
            Declaracao_de_Importacao,
            Declaracao_Simplificada_de_Importacao,
            Declaracao_Unica_de_Importacao
        }

        /// <summary>
        /// Numbering starts at 1: Base_Receita_Bruta_Exclusiva is 1 and the next member is 2.
        /// </summary>
        public enum eCOD_INC_TRIB
        {
            Base_Receita_Bruta_Exclusiva = 1,
            Base_Receita_Bruta_e_Remuneracoes
        }

        public enum eCOD_SIT
        {
            Documento_Regular,
            Documento_Regular_Extemporaneo,
            Documento_Cancelado,
            Documento_Cancelado_Extemporaneo,
            NFe_ou_CTe_Denegada,
            NFe_ou_CTe_Numeracao_Inutilizada,
            Documento_Fiscal_Complementar,
            Documento_Fiscal_Complementar_Extemporaneo,
            Documento_Fiscal_Emitido_Em_Regime_Especial_ou_Norma_Especifica
        }

        public enum eIND_APUR
        {
            Mensal,
            Decendial
        }

        public enum eIND_DOC
        {
            Declaracao_de_Exportacao,
            Declaracao_Simplificada_de_Exportacao,
            Declaracao_Unica_de_Exportacao
        }

        public enum eIND_EMIT
        {
            Emissao_Propria,
            Terceiros
        }

        public enum eIND_EST
        {
            Proprio_Em_Seu_Poder,
            Proprio_Em_Posse_de_Terceiros,
            Terceiros_Em_Posse_do_Informante
        }

        /// <summary>
        /// The first three members are 0, 1 and 2. Sem_cobranca_de_frete jumps to 9, so no member
        /// holds 3 to 8.
        /// </summary>
        public enum eIND_FRT
        {
            Por_conta_do_emitente,
            Por_conta_do_destinatario_remetente,
            Por_conta_de_terceiros,
            Sem_cobranca_de_frete = 9
        }

        /// <summary>
        /// Bloco_com_dados_informados is 0 and Bloco_sem_dados_informados is 1. Registro_0001
        /// always reports 0.
        /// </summary>
        public enum eIND_MOV
        {
            Bloco_com_dados_informados,
            Bloco_sem_dados_informados
        }

        public enum eIND_MOV_ST
        {
            Sem_Operacoes_Com_ST,
            Com_Operacoes_de_ST
        }

        public enum eIND_OPER
        {
            Entrada,
            Saida
        }

        public enum eIND_ORIG_CRED
        {
            Operacao_no_Mercador_Interno,
            Operacao_de_Importacao
        }

        /// <summary>
        /// A_Vista is 0, A_Prazo 1, Outros 2 and Sem_Pagamento 9.
        /// </summary>
        public enum eIND_PGTO
        {
            A_Vista,
            A_Prazo,
            Outros,
            Sem_Pagamento = 9
        }

        /// <summary>
        /// Members run from 0 to 3, then Outros is 9.
        /// </summary>
        public enum eIND_PROC
        {
            Sefaz,
            Justiça_Federal,
            Justiça_Estadual,
            Secretaria_da_Receita_Federal_do_Brasil,
            Outros = 9,
        }

        public enum eIND_PROP
        {
            Item_de_propriedade_do_informante_e_em_seu_poder,
            Item_de_propriedade_do_informante_em_posse_de_terceiros,
            Item_de_propriedade_de_terceiros_em_posse_do_informante
        }

        public enum eLOC_EXE_SERV
        {
            Executado_no_Pais,
            Executado_no_Exterior
        }

        /// <summary>
        /// Starts at 1 and runs to 5 without gaps.
        /// </summary>
        public enum eMOT_INV
        {
            No_Final_do_Período = 1,
            Na_Mudança_de_forma_de_tributacao_da_mercadoria_ICMS,
            Na_Solicitacao_da_baixa_cadastral_Paralisação_temporaria_e_outras_situacoes,
            Na_alteracao_de_regime_de_pagamento_Condicao_do_contribuinte,
            Por_determinacao_dos_fiscos
        }

        /// <summary>
        /// Starts at 1 and counts up to 18 for Estoque_de_abertura_de_bens. The accented and
        /// unaccented Máquinas members are separate values, 9 and 10.
        /// </summary>
        public enum eNAT_BC_CRED
        {
            Aquisicao_de_bens_para_revenda = 1,
            Aquisicao_de_bens_utilizados_como_insumo,
            Aquisicao_de_servicos_utilizados_como_insumo,
            Energia_eletrica_e_termica_inclusive_sob_a_forma_de_vapor,
            Alugueis_de_predios,
            Alugueis_de_maquinas_e_equipamentos,
            Armazenagem_de_mercadoria_e_frete_na_operacao_de_venda,
            Contraprestacoes_de_arrendamento_mercantil,
            Máquinas_equipamentos_e_outros_bens_incorporados_ao_ativo_imobilizado,
            Maquinas_equipamentos_e_outros_bens_incorporados_ao_ativo_imobilizado,
            Amortizacao_e_Depreciacao_de_edificacoes_e_benfeitorias_em_imoveis,
            Devolucao_de_Vendas_Sujeitas_a_Incidencia_Nao_Cumulativa,
            Outras_Operacoes_com_Direito_a_Credito,
            Atividade_de_Transporte_de_Cargas,
            Atividade_Imobiliaria_Custo_Incorrido_de_Unidade_Imobiliaria,
            Atividade_Imobiliária_Custo_Orçado_de_unidade_não_concluida,
            Atividade_de_Prestacao_de_Servicos_de_Limpeza_Conservação_Manutencao,
            Estoque_de_abertura_de_bens
        }

        public enum eNAT_EXP
        {
            Exportacao_Direta,
            Exportacao_Indireta
        }

        /// <summary>
        /// Numbered 1 to 7 in declaration order.
        /// </summary>
        public enum eORIGEM
        {
            correcao_de_apontamento_de_producao_e_ou_consumo_relativo_aos_Registros_K230_K235 = 1,
            correcao_de_apontamento_de_producao_e_ou_consumo_relativo_aos_Registros_K250_K255,
            correcao_de_apontamento_de_desmontagem_e_ou_consumo_relativo_aos_Registros_K210_K215,
            correcao_de_apontamento_de_reprocessamento_reparo_e_ou_consumo_relativo_aos_Registros_K260_K265,
            correcao_de_apontamento_de_movimentacao_interna_relativo_ao_Registro_K220_correcao_de_apontamento_de_producao_relativo_ao_Registro_K291,
            correcao_de_apontamento_de_consumo_relativo_ao_Registro_K292_correcao_de_apontamento_de_producao_relativo_ao_Registro_K301,
            correcao_de_apontamento_de_consumo_relativo_ao_Registro_K302
        }

        /// <summary>
        /// The first eleven members are 0 to 10, from Mercadoria_para_Revenda at 0 to
        /// Outros_Insumos at 10, and Outras is 99.
        /// </summary>
        public enum eTIPO_ITEM
        {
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
        /// Each member continues from the last explicit assignment. AWB to COMAT are 1 to 4, and
        /// R_EXPRESSAS restarts at 6, so 5 is unused. AV7 through DSIC are 9 to 14, and COMAT_BL
        /// restarts at 16, so 15 is unused. CP2 ends at 20, NAO_IATA to HNAO_IATA are 91 to 93, and
        /// OUTROS is 99.
        /// </summary>
        public enum eTP_CHC
        {
            AWB = 1,
            MAWB,
            HAWB,
            COMAT,
            R_EXPRESSAS = 6,
            ETIQ_REXPRESSAS,
            HR_EXPRESSAS,
            AV7,
            BL,
            MBL,
            HBL,
            CRT,
            DSIC,
            COMAT_BL = 16,
            RWB,
            HRWB,
            TIF_DTA,
            CP2,
            NAO_IATA = 91,
            MNAO_IATA,
            HNAO_IATA,
            OUTROS = 99
        }

        public enum eTP_CTE
        {
            CTe_Normal,
            CTe_Complemento_de_Valores,
            CTe_Anulação_de_Valores,
            CTe_Substituto
        }

        /// <summary>
        /// The 27 accepted UF codes, all upper case. Is_UF_Valida compares against them exactly, so
        /// callers must upper-case their input first.
        /// </summary>
        internal static string[] dadosUF = new string[27] { "AC", "AL", "AM", "AP", "BA", "CE", "DF", "ES", "GO", "MA", "MG", "MS", "MT", "PA", "PB", "PE", "PI", "PR", "RJ", "RN", "RO", "RR", "RS", "SC", "SE", "SP", "TO" };

        /// <summary>
        /// Accepted leading parts of a three-character ICMS CST. Is_CST_ICMS_Valida pairs each one
        /// with every dadosCST_ICMS entry, giving 3 × 11 = 33 combinations.
        /// </summary>
        internal static string[] dadosCST_ICMS_ORIGEM = new string[3] { "0", "1", "2" };

        internal static string[] dadosCST_ICMS = new string[11] { "00", "10", "20", "30", "40", "41", "50", "51", "60", "70", "90" };

        /// <summary>
        /// The 14 accepted two-character IPI codes.
        /// </summary>
        internal static string[] dadosCST_IPI = new string[14] { "00", "01", "02", "03", "04", "05", "49", "50", "51", "52", "53", "54", "55", "99" };

        /// <summary>
        /// The 33 accepted PIS/COFINS codes, matched with no length pre-check.
        /// </summary>
        internal static string[] dadosCST_PIS_COFINS = new string[33] { "01", "02", "03", "04", "05", "06", "07", "08", "09", "49", "50", "51", "52", "53", "54", "55", "56", "60", "61", "62", "63", "64", "65", "66", "67", "70", "71", "72", "73", "74", "75", "98", "99" };

        /// <summary>
        /// Linear scan using case-sensitive Equals, so "sp" fails and "SP" passes. A null argument
        /// returns false rather than throwing, because Equals(null) is false.
        /// </summary>
        internal static bool Is_UF_Valida(string sUF)
        {
            for (short x = 0; x <= (dadosUF.Length - 1); x++)
            {
                if (dadosUF[x].Equals(sUF)) return true;
            }

            return false;
        }

        internal static bool Is_CST_ICMS_Valida(string sCST)
        {
            // Anything not exactly three characters long is rejected before the loops. A null sCST
            // throws from Length.
            if (sCST.Length != 3) return false;

            for (short icms_origem = 0; icms_origem <= (dadosCST_ICMS_ORIGEM.Length - 1); icms_origem++)
            {
                for (short icms = 0; icms <= (dadosCST_ICMS.Length - 1); icms++)
                {
                    // Tries every origin/code pair. The origin entry is compared with
                    // Texto.Pegar_Esquerda(sCST, 1), and the code entry with Substring(1, 2), the
                    // last two characters. For "060", that tail is "60", which is in
                    // dadosCST_ICMS.
                    if (dadosCST_ICMS_ORIGEM[icms_origem].Equals(CALTARIX.Funcoes.Texto.Pegar_Esquerda(sCST, 1)) && dadosCST_ICMS[icms].Equals(sCST.Substring(1, 2)))
                    {
                        return true;
                    }
                }
            }

            return false;
        }

        internal static bool Is_CST_IPI_Valida(string sCST)
        {
            // Length must be exactly two, so "5" fails even though "05" is in the list.
            if (sCST.Length != 2) return false;

            for (short x = 0; x <= (dadosCST_IPI.Length - 1); x++)
            {
                if (dadosCST_IPI[x].Equals(sCST)) return true;
            }

            return false;
        }

        /// <summary>
        /// Exact match only, so "1" does not match "01". A null argument returns false.
        /// </summary>
        internal static bool Is_CST_PIS_COFINS_Valida(string sCST)
        {
            for (short x = 0; x <= (dadosCST_PIS_COFINS.Length - 1); x++)
            {
                if (dadosCST_PIS_COFINS[x].Equals(sCST)) return true;
            }

            return false;
        }
    }
}
