/*
 * Holds one schedule record as settable fields and renders it as a single semicolon-separated line
 * through ToString. The flag given to the constructor chooses the output form. One form is short,
 * with only the command and the identifier. The other is full, with start and end dates and times,
 * agent, order data, note, wait time, situation and priority. Dates and times are kept as separate
 * DateTime values, and only the date or the time part of each is formatted. The assembled line is
 * returned through Texto.Remover_Acentos.
 */
using CALTARIX.Funcoes;
using System;
using System.Xml.Serialization;

namespace BriveVan._Especifico.FENVETOR.uMovMe
{
    public class AGD_Agenda
    {
        /// <summary>
        /// Set only by the constructor. When true, ToString emits just Command and
        /// Alternative_Identifier, and every other field is ignored.
        /// </summary>
        bool Excluir = false;

        private string command = string.Empty;
        private string alternative_Identifier = string.Empty;
        /// <summary>
        /// Both start at DateTime.MinValue. If never set, ToString writes the minimum date, such as
        /// 01/01/0001 where the culture's date separator is '/', and 00:00 instead of leaving the
        /// field empty.
        /// </summary>
        private DateTime data_Inicio_Prevista = DateTime.MinValue;
        private DateTime hora_Inicio_Prevista = DateTime.MinValue;
        private string schedule_Type = string.Empty;
        private string service_Local = string.Empty;
        private string agent = string.Empty;
        private string activities_Origin = string.Empty;
        private string cF_cod_pedido = string.Empty;
        private string cF_Vendedor = string.Empty;
        private string observation = string.Empty;
        private DateTime data_Fim_Prevista = DateTime.MinValue;
        private DateTime hora_Fim_Prevista = DateTime.MinValue;
        private string tempo_Espera = string.Empty;
        /// <summary>
        /// Situation and Priority default to "20" and "0", so a record built without setting them
        /// still fills the last two fields.
        /// </summary>
        private string situation = "20";
        private string priority = "0";

        public AGD_Agenda(bool Excluir)
        {
            this.Excluir = Excluir;
        }

        public string Command { get => command; set => command = value; }
        public string Alternative_Identifier { get => alternative_Identifier; set => alternative_Identifier = value; }
        public DateTime Data_Inicio_Prevista { get => data_Inicio_Prevista; set => data_Inicio_Prevista = value; }
        public DateTime Hora_Inicio_Prevista { get => hora_Inicio_Prevista; set => hora_Inicio_Prevista = value; }
        public string Schedule_Type { get => schedule_Type; set => schedule_Type = value; }
        public string Service_Local { get => service_Local; set => service_Local = value; }
        public string Agent { get => agent; set => agent = value; }
        public string Activities_Origin { get => activities_Origin; set => activities_Origin = value; }
        public string CF_cod_pedido { get => cF_cod_pedido; set => cF_cod_pedido = value; }
        public string CF_Vendedor { get => cF_Vendedor; set => cF_Vendedor = value; }
        public string Observation { get => observation; set => observation = value; }
        public DateTime Data_Fim_Prevista { get => data_Fim_Prevista; set => data_Fim_Prevista = value; }
        public DateTime Hora_Fim_Prevista { get => hora_Fim_Prevista; set => hora_Fim_Prevista = value; }
        public string Tempo_Espera { get => tempo_Espera; set => tempo_Espera = value; }
        public string Situation { get => situation; set => situation = value; }
        public string Priority { get => priority; set => priority = value; }

        /// <summary>
        /// Fields are joined in a fixed order with ';' between them and none after the last, and
        /// values are appended as they are, with no quoting. For example, with Excluir true,
        /// Command "X" and identifier "A1", the result is "X;A1".
        /// </summary>
        public override string ToString()
        {
            string Retorno = "";
            Retorno += Command + ";";

            if (true == Excluir)
            {
                Retorno += Alternative_Identifier;
            }
            else
            {
                Retorno += Alternative_Identifier + ";";
                // Only the date part of Data_Inicio_Prevista and the time part of
                // Hora_Inicio_Prevista are written. HH is 24-hour, so a 14:05 start stays 14:05.
                // The end pair below follows the same rule.
                Retorno += Data_Inicio_Prevista.ToString("dd/MM/yyyy") + ";";
                Retorno += Hora_Inicio_Prevista.ToString("HH:mm") + ";";
                Retorno += Schedule_Type + ";";
                Retorno += Service_Local + ";";
                Retorno += Agent + ";";
                Retorno += CF_cod_pedido + ";";
                Retorno += CF_Vendedor + ";";
                Retorno += Observation + ";";
                Retorno += Data_Fim_Prevista.ToString("dd/MM/yyyy") + ";";
                Retorno += Hora_Fim_Prevista.ToString("HH:mm") + ";";
                Retorno += Tempo_Espera + ";";
                Retorno += Situation + ";";
                Retorno += Priority;
            }

            return Texto.Remover_Acentos(Retorno);
        }
    }
}
