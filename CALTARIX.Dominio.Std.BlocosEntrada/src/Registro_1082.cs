using System;

namespace CALTARIX.Dominio.Std.Blocos_Entrada
{
    /// <summary>
    /// Record type 1082, a cash-register or SAT receipt. Null fields give empty columns between the
    /// pipes.
    /// </summary>
    public class Registro_1082
    {
        /// <summary>
        /// 	Modelo do Documento
        /// </summary>
        public ModeloDocumento? Modelo { get; set; }

        /// <summary>
        /// 	N° de série do equipamento ECF
        /// </summary>
        public int? Maquina_ECF { get; set; }

        /// <summary>
        /// 	Nº do caixa onde o ECF foi emitido.
        /// </summary>
        public int? Caixa { get; set; }

        /// <summary>
        /// 	N° do documento fiscal
        /// </summary>
        public int? Documento { get; set; }

        /// <summary>
        /// 	Data da emissão
        /// </summary>
        public DateTime? Emissao { get; set; }

        /// <summary>
        /// 	Numero de Serie do Sat
        /// </summary>
        public string Numero_SAT { get; set; }

        /// <summary>
        /// 	Cupom Fiscal Emitido pelo SAT CF-e
        /// </summary>
        public string Chave_CFe { get; set; }



        #region Atributo Campo 01 - REG

        /// <summary>
        /// Método para retornar a Identificação do registro.
        /// </summary>
        public string Identificacao_Registro { get; private set; } = "1082";



        #endregion

        /// <summary>
        /// Construtor da classe.
        /// </summary>
        public Registro_1082()
        {
        }



        /// <summary>
        /// The fields below are the column layout in order: model, ECF number, register, document,
        /// issue date, SAT serial and CF-e key.
        /// </summary>
        public override string ToString()
        {
            // The if/else on Modelo writes the same as a plain append would: the number when set,
            // and an empty column when null.
            string lvarString = "";

            // Identificador do Registro
            lvarString += "|" + Identificacao_Registro + "|";


            // Modelo do documento
            if((int?)Modelo != null)
                lvarString += (int?)Modelo + "|";
            else
                lvarString += "|";



            // Máquina ECF
            lvarString += Maquina_ECF + "|";



            // Caixa
            lvarString += Caixa + "|";

            // Número do documento
            lvarString += Documento + "|";


            // Data de emissão - Formato "dd/MM/yyyy"
            lvarString += Emissao?.ToString("dd/MM/yyyy", System.Globalization.CultureInfo.InvariantCulture) + "|";



            // Número de série do SAT
            lvarString += Numero_SAT + "|";



            // Chave do CF-e
            lvarString += Chave_CFe + "|";

            return lvarString;
        }


        /// <summary>
        /// Four model codes are defined here. A value cast from any other int is still written as
        /// that number.
        /// </summary>
        public enum ModeloDocumento
        {
            /// <summary>
            /// 	Nota Fiscal de Venda a Consumidor
            /// </summary>
            NotaFiscalVendaConsumidor = 2,
            /// <summary>
            /// 	Cupom Fiscal
            /// </summary>
            CupomFiscal = 22,
            /// <summary>
            /// 	Bilhete de Passagem emitido por ECF
            /// </summary>
            BilhetePassagemECF = 33,
            /// <summary>
            /// 	Nota Fiscal de Venda a Consumidor Online
            /// </summary>
            NotaFiscalVendaConsumidorOnline = 37,
        }
    }
}
