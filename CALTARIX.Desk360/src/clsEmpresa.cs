/*
 * Holds one company and can refresh itself from the API. Set ID, then call Carregar. It fetches
 * the company with clsCompanie.Get through the session given to the constructor and copies name,
 * observation, active flag and the two dates. A reply without data becomes an exception built from
 * errors.message and status_code, or else a generic message.
 */
using System;
using CALTARIX.Desk360.API;

namespace CALTARIX.Desk360
{
    public class clsEmpresa
    {
        /// <summary>
        /// Session for Carregar; it must be non-null when Carregar runs, since Endpoint and Token
        /// are read from it.
        /// </summary>
        private clsDesk360 myDesk360;

        private string myID = string.Empty;
        public string ID
        {
            get
            {
                return myID;
            }
            set
            {
                myID = value;
            }
        }

        private string myNome = string.Empty;
        public string Nome
        {
            get
            {
                return myNome;
            }
            set
            {
                myNome = value;
            }
        }

        private string myObservacoes = string.Empty;
        public string Observacoes
        {
            get
            {
                return myObservacoes;
            }
            set
            {
                myObservacoes = value;
            }
        }

        private bool myAtiva = false;
        public bool Ativa
        {
            get
            {
                return myAtiva;
            }
            set
            {
                myAtiva = value;
            }
        }

        private DateTime myData_Criacao = DateTime.MinValue;
        public DateTime Data_Criacao
        {
            get
            {
                return myData_Criacao;
            }
            set
            {
                myData_Criacao = value;
            }
        }

        private DateTime myData_Alteracao = DateTime.MinValue;
        public DateTime Data_Alteracao
        {
            get
            {
                return myData_Alteracao;
            }
            set
            {
                myData_Alteracao = value;
            }
        }

        public clsEmpresa(clsDesk360 objDesk360)
        {
            myDesk360 = objDesk360;
        }

        public void Carregar()
        {
            // Instances built by the ticket loaders carry only Nome, so ID has to be assigned
            // before this call or the check throws.
            if (string.IsNullOrWhiteSpace(myID))
            {
                throw new Exception("ID não preenchido");
            }

            clsCompanie oCompanie = clsCompanie.Get(myDesk360.Endpoint, myDesk360.Token, myID);

            if (oCompanie.data != null)
            {
                myID = oCompanie.data.id;
                myNome = oCompanie.data.name;
                myObservacoes = oCompanie.data.observation;
                myAtiva = oCompanie.data.active;
                // created_at and updated_at are nested objects; only their parsed date member is
                // kept, while timezone and timezone_type are not copied.
                myData_Criacao = oCompanie.data.created_at.date;
                myData_Alteracao = oCompanie.data.updated_at.date;
            }
            else
            {
                if (oCompanie.errors != null)
                    throw new Exception("Status Code: " + oCompanie.status_code + " | Message: " + oCompanie.errors.message);
                else
                    throw new Exception("Erro desconhecido");
            }
        }
    }
}
