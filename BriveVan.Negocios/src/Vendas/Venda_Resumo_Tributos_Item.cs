/*
 * Gathers one sale item's tax breakdown for display. Montar copies the item's identity and the
 * ICMS, IPI and ST values the caller passes in, and fills the computed tax fields from a
 * clsVenda_Item_Tributos only when that object reports it was calculated. It adds the IBS and CBS
 * fields only when the IBSCBS group is present. Every other field keeps its default of 0 or an
 * empty string, so an uncalculated item shows identity and caller-supplied rates only.
 */
using CALTARIX;
using BriveVan.Objetos;

namespace BriveVan.Negocios.Vendas
{
    public class Venda_Resumo_Tributos_Item
    {
        public int Item
        {
            get;
            internal set;
        }

        public string Codigo
        {
            get;
            internal set;
        } = string.Empty;

        public string Descricao
        {
            get;
            internal set;
        } = string.Empty;

        public decimal Quantidade
        {
            get;
            internal set;
        }

        public decimal Total
        {
            get;
            internal set;
        }

        /// <summary>
        /// Copied from the source tax object; when false, every field that Montar takes from that
        /// object stays at 0 or empty.
        /// </summary>
        public bool Calculado
        {
            get;
            internal set;
        }

        /// <summary>
        /// Comes from the calculated tax object, while ICMS_Aliquota and ICMS_Base_Percentual come
        /// from Montar's parameters, so the rate and the base can have different sources.
        /// </summary>
        public decimal ICMS_Valor_Base
        {
            get;
            internal set;
        }

        public decimal ICMS_Base_Percentual
        {
            get;
            internal set;
        }

        public decimal ICMS_Aliquota
        {
            get;
            internal set;
        }

        public decimal ICMS_Valor
        {
            get;
            internal set;
        }

        public decimal FCP_Valor_Base
        {
            get;
            internal set;
        }

        public decimal FCP_Aliquota
        {
            get;
            internal set;
        }

        public decimal FCP_Valor
        {
            get;
            internal set;
        }

        /// <summary>
        /// The ST IVA, ST base and ST value come from the caller and are set even for an
        /// uncalculated item; only ICMS_ST_Aliquota comes from the tax object.
        /// </summary>
        public decimal ICMS_ST_IVA
        {
            get;
            internal set;
        }

        public decimal ICMS_ST_Aliquota
        {
            get;
            internal set;
        }

        public decimal ICMS_ST_Valor_Base
        {
            get;
            internal set;
        }

        public decimal ICMS_ST_Valor
        {
            get;
            internal set;
        }

        public decimal FCPST_Valor_Base
        {
            get;
            internal set;
        }

        public decimal FCPST_Aliquota
        {
            get;
            internal set;
        }

        public decimal FCPST_Valor
        {
            get;
            internal set;
        }

        public decimal DIFAL_Valor_Base
        {
            get;
            internal set;
        }

        public decimal DIFAL_Aliquota_Interna_Destino
        {
            get;
            internal set;
        }

        public decimal DIFAL_Aliquota_Interestadual
        {
            get;
            internal set;
        }

        public decimal DIFAL_FCP_Aliquota
        {
            get;
            internal set;
        }

        /// <summary>
        /// Holds only the ICMS part of DIFAL; DIFAL_Valor below also adds the FCP part.
        /// </summary>
        public decimal DIFAL_ICMS_Valor
        {
            get;
            internal set;
        }

        public decimal DIFAL_FCP_Valor
        {
            get;
            internal set;
        }

        /// <summary>
        /// The ICMS DIFAL plus the FCP DIFAL: 30 and 5 give 35.
        /// </summary>
        public decimal DIFAL_Valor
        {
            get;
            internal set;
        }

        public string CST_Origem
        {
            get;
            internal set;
        } = string.Empty;

        public string CST_ICMS
        {
            get;
            internal set;
        } = string.Empty;

        public decimal IPI_Valor_Base
        {
            get;
            internal set;
        }

        public decimal IPI_Aliquota
        {
            get;
            internal set;
        }

        public decimal IPI_Valor
        {
            get;
            internal set;
        }

        public string IPI_CST
        {
            get;
            internal set;
        } = string.Empty;

        public decimal PIS_Valor_Base
        {
            get;
            internal set;
        }

        public decimal PIS_Aliquota
        {
            get;
            internal set;
        }

        public decimal PIS_Valor
        {
            get;
            internal set;
        }

        public string PIS_CST
        {
            get;
            internal set;
        } = string.Empty;

        public decimal COFINS_Valor_Base
        {
            get;
            internal set;
        }

        public decimal COFINS_Aliquota
        {
            get;
            internal set;
        }

        public decimal COFINS_Valor
        {
            get;
            internal set;
        }

        public string COFINS_CST
        {
            get;
            internal set;
        } = string.Empty;

        public decimal ISS_Valor_Base
        {
            get;
            internal set;
        }

        public decimal ISS_Aliquota
        {
            get;
            internal set;
        }

        public decimal ISS_Valor
        {
            get;
            internal set;
        }

        /// <summary>
        /// Set to the ISS base only when some ISS is retained; otherwise it is 0 even if
        /// ISS_Valor_Base is not.
        /// </summary>
        public decimal ISS_Valor_Base_Retido
        {
            get;
            internal set;
        }

        public decimal ISS_Valor_Retido
        {
            get;
            internal set;
        }

        /// <summary>
        /// This field and the other IBS and CBS fields are filled only when the tax object has an
        /// IBSCBS group; otherwise they stay 0 or empty.
        /// </summary>
        public decimal IBSCBS_Valor_Base
        {
            get;
            internal set;
        }

        /// <summary>
        /// The effective rate is used when present, otherwise the nominal rate; the municipal IBS
        /// rate and CBS_Aliquota follow the same rule.
        /// </summary>
        public decimal IBS_UF_Aliquota
        {
            get;
            internal set;
        }

        public decimal IBS_UF_Valor
        {
            get;
            internal set;
        }

        public decimal IBS_Mun_Aliquota
        {
            get;
            internal set;
        }

        public decimal IBS_Mun_Valor
        {
            get;
            internal set;
        }

        public decimal IBS_Valor
        {
            get;
            internal set;
        }

        /// <summary>
        /// Taken from the UF reduction only and set to 0 when it is null; the municipal reduction
        /// is not read.
        /// </summary>
        public decimal IBS_Reducao_Percentual
        {
            get;
            internal set;
        }

        public decimal CBS_Aliquota
        {
            get;
            internal set;
        }

        public decimal CBS_Reducao_Percentual
        {
            get;
            internal set;
        }

        public decimal CBS_Valor
        {
            get;
            internal set;
        }

        public string IBSCBS_CST
        {
            get;
            internal set;
        } = string.Empty;

        public string IBSCBS_cClassTrib
        {
            get;
            internal set;
        } = string.Empty;

        public string IBSCBS_CST_Regular
        {
            get;
            internal set;
        } = string.Empty;

        public string IBSCBS_cClassTrib_Regular
        {
            get;
            internal set;
        } = string.Empty;

        public decimal Transparencia_Valor
        {
            get;
            internal set;
        }

        /// <summary>
        /// Builds one summary row. The caller supplies the identity, the ICMS rate, base percentage
        /// and IPI rate, and the ST values; t supplies everything that is computed. t must not be
        /// null, since its Calculado flag is read at once.
        /// </summary>
        internal static Venda_Resumo_Tributos_Item Montar(int iItem,
                                                          string sCodigo,
                                                          string sDescricao,
                                                          decimal dQuantidade,
                                                          decimal dTotal,
                                                          string sCST_Origem,
                                                          string sCST_ICMS,
                                                          decimal dICMS_Aliquota,
                                                          decimal dICMS_Base_Percentual,
                                                          decimal dIPI_Aliquota,
                                                          decimal dICMS_ST_IVA,
                                                          decimal dICMS_ST_Valor_Base,
                                                          decimal dICMS_ST_Valor,
                                                          clsVenda_Item_Tributos t)
        {
            // Null strings become empty and all strings are trimmed, so the text fields never hold
            // null.
            var item = new Venda_Resumo_Tributos_Item
            {
                Item = iItem,
                Codigo = (sCodigo ?? string.Empty).Trim(),
                Descricao = (sDescricao ?? string.Empty).Trim(),
                Quantidade = dQuantidade,
                Total = dTotal,
                Calculado = t.Calculado,
                CST_Origem = (sCST_Origem ?? string.Empty).Trim(),
                CST_ICMS = (sCST_ICMS ?? string.Empty).Trim(),
                ICMS_Aliquota = dICMS_Aliquota,
                ICMS_Base_Percentual = dICMS_Base_Percentual,
                IPI_Aliquota = dIPI_Aliquota,
                ICMS_ST_IVA = dICMS_ST_IVA,
                ICMS_ST_Valor_Base = dICMS_ST_Valor_Base,
                ICMS_ST_Valor = dICMS_ST_Valor
            };

            // An uncalculated item returns with only the initializer values; the computed fields
            // keep their defaults.
            if (!t.Calculado)
            {
                return item;
            }

            item.ICMS_Valor_Base = t.ICMS_Valor_Base;
            item.ICMS_Valor = t.ICMS_Valor;
            item.FCP_Valor_Base = t.ICMS_FCP_Valor_Base;
            item.FCP_Aliquota = t.ICMS_FCP_Aliquota;
            item.FCP_Valor = t.ICMS_FCP_Valor;
            item.ICMS_ST_Aliquota = t.ICMS_ST_Aliquota;
            item.FCPST_Valor_Base = t.ICMS_FCPST_Valor_Base;
            item.FCPST_Aliquota = t.ICMS_FCPST_Aliquota;
            item.FCPST_Valor = t.ICMS_FCPST_Valor;
            item.DIFAL_Valor_Base = t.DIFAL_Valor_Base;
            item.DIFAL_Aliquota_Interna_Destino = t.DIFAL_Aliquota_Interna_Destino;
            item.DIFAL_Aliquota_Interestadual = t.DIFAL_Aliquota_Interestadual;
            item.DIFAL_FCP_Aliquota = t.DIFAL_FCP_Aliquota;
            item.DIFAL_ICMS_Valor = t.DIFAL_Valor;
            item.DIFAL_FCP_Valor = t.DIFAL_FCP_Valor;
            item.DIFAL_Valor = t.DIFAL_Valor + t.DIFAL_FCP_Valor;
            item.IPI_CST = t.IPI_CST;
            item.IPI_Valor_Base = t.IPI_Valor_Base;
            item.IPI_Valor = t.IPI_Valor;
            item.PIS_CST = t.PIS_CST;
            item.PIS_Valor_Base = t.PIS_Valor_Base;
            item.PIS_Aliquota = t.PIS_Aliquota;
            item.PIS_Valor = t.PIS_Valor;
            item.COFINS_CST = t.COFINS_CST;
            item.COFINS_Valor_Base = t.COFINS_Valor_Base;
            item.COFINS_Aliquota = t.COFINS_Aliquota;
            item.COFINS_Valor = t.COFINS_Valor;
            item.ISS_Valor_Base = t.ISS_Valor_Base;
            item.ISS_Aliquota = t.ISS_Aliquota;
            item.ISS_Valor = t.ISS_Valor;
            item.ISS_Valor_Retido = t.ISS_Valor_Retido;
            item.ISS_Valor_Base_Retido = t.ISS_Valor_Retido != 0
                ? t.ISS_Valor_Base
                : 0;
            item.Transparencia_Valor = t.Transparencia_Valor;

            if (t.IBSCBS is not null)
            {
                item.IBSCBS_CST = t.IBSCBS.CST;
                item.IBSCBS_cClassTrib = t.IBSCBS.cClassTrib;
                item.IBSCBS_Valor_Base = t.IBSCBS.vBC;
                item.IBS_UF_Aliquota = t.IBSCBS.IBSUF_pAliqEfet ?? t.IBSCBS.pIBSUF;
                item.IBS_UF_Valor = t.IBSCBS.vIBSUF;
                item.IBS_Mun_Aliquota = t.IBSCBS.IBSMun_pAliqEfet ?? t.IBSCBS.pIBSMun;
                item.IBS_Mun_Valor = t.IBSCBS.vIBSMun;
                item.IBS_Valor = t.IBSCBS.vIBS;
                item.IBS_Reducao_Percentual = t.IBSCBS.IBSUF_pRedAliq ?? 0;
                item.CBS_Aliquota = t.IBSCBS.CBS_pAliqEfet ?? t.IBSCBS.pCBS;
                item.CBS_Reducao_Percentual = t.IBSCBS.CBS_pRedAliq ?? 0;
                item.CBS_Valor = t.IBSCBS.vCBS;
                item.IBSCBS_CST_Regular = t.IBSCBS.TribRegular_CSTReg;
                item.IBSCBS_cClassTrib_Regular = t.IBSCBS.TribRegular_cClassTribReg;
            }

            return item;
        }
    }
}
