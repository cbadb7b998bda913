/*
 * Builds one cancellation line of the Valinhos fixed-width text layout. The properties hold the
 * RPS number, the cancellation date and the reason, and ToString joins them behind the record type
 * digit. The fields are public, so callers can write them directly or through the properties; both
 * paths feed the same output.
 */
using System;
using System.Xml.Serialization;
using CALTARIX.Std.Funcoes;

namespace CALTARIX.NFSe.Schemas.Valinhos
{
    public class clsRegistro_3
    {
        public string myNumero_RPS_Responsavel_NFSe = string.Empty;
        public string mySerie_RPS = string.Empty;
        public DateTime myData_Cancelamento = DateTime.MinValue;
        public string myMotivo_Cancelamento = string.Empty;
        /// <summary>
        /// The literal 003 is just the integer 3, so the line starts with the single character "3";
        /// the same holds for myIdentificador_3, written as "3".
        /// </summary>
        public const int myTipo_Registro_3 = 003;
        public const int myIdentificador_3 = 03;

        public int Tipo_Registro_3 { get { return myTipo_Registro_3; } }
        /// <summary>
        /// Zeros a esquerda NUMERO do Rps
        /// </summary>
        public string Numero_RPS_Responsavel_NFSe
        {
            get { return myNumero_RPS_Responsavel_NFSe; }
            set { myNumero_RPS_Responsavel_NFSe = value; }
        }
        /// <summary>
        /// Serie do Rps 2 Digitos
        /// </summary>
        public string Serie_RPS
        {
            get { return mySerie_RPS; }
            set { mySerie_RPS = value; }
        }
        /// <summary>
        /// Data no formato "dd.MM.yyyy;" so se for passar 3 campos aqui
        /// </summary>
        public DateTime Data_Cancelamento
        {
            get { return myData_Cancelamento; }
            set { myData_Cancelamento = value; }
        }
        /// <summary>
        /// Preenchido com espaços "" se não existir algo preenchido no campo
        /// </summary>
        public string Motivo_Cancelamento
        {
            get { return myMotivo_Cancelamento; }
            set { myMotivo_Cancelamento = value; }
        }
        public int Identificador_3 { get { return myIdentificador_3; } }

        public override string ToString()
        {
            string Mensagem = string.Empty;

            Mensagem += Tipo_Registro_3.ToString();
            Mensagem += myNumero_RPS_Responsavel_NFSe.Pegar_Texto_Largura_Fixa(10);
            // An unset date stays DateTime.MinValue and, under a Gregorian-calendar culture, is
            // written as 01010001.
            Mensagem += myData_Cancelamento.ToString("ddMMyyyy").Pegar_Texto_Largura_Fixa(8);
            // ToUpper follows the current culture and throws if the reason was set to null.
            Mensagem += myMotivo_Cancelamento.ToUpper().Pegar_Texto_Largura_Fixa(150);
            Mensagem += myIdentificador_3.ToString().Pegar_Texto_Largura_Fixa(173);

            return Mensagem;
        }
    }
}
