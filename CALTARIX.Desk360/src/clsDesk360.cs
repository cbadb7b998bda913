/*
 * Opens a session against the API. The constructor posts the credentials through clsAuthenticate
 * and keeps the endpoint and returned token. clsChamado, clsChamados and clsEmpresa read both back
 * through Endpoint and Token for their requests.
 */
using System;
using System.Collections.Generic;
using CALTARIX.Desk360.API;

namespace CALTARIX.Desk360
{
    public class clsDesk360
    {
        private string myEndpoint = string.Empty;
        private string myToken = string.Empty;
        public string Token
        {
            get
            {
                return myToken;
            }
        }
        public string Endpoint
        {
            get
            {
                return myEndpoint;
            }
        }

        public clsDesk360(string sEndpoint, string sEmail, string sPassword)
        {
            try
            {
                myEndpoint = sEndpoint;

                // A login reply without data raises an exception carrying the reply's message, so
                // no instance is returned in that case; Token has no setter and keeps the value
                // stored here.
                clsAuthenticate oAuthenticate = clsAuthenticate.Post(myEndpoint, sEmail, sPassword);
                if (oAuthenticate.data != null)
                    myToken = oAuthenticate.data.token;
                else
                {
                    throw new Exception(oAuthenticate.message);
                }
            }
            catch (Exception e)
            {
                throw;
            }
        }

        public List<clsChamado> Pegar_Todos_Chamados()
        {
            List<clsChamado> aoRetorno = new List<clsChamado>();

            try
            {
                clsTickets oTickets = clsTickets.Get(myEndpoint, myToken, 1);
            }
            catch (Exception e)
            {
                throw;
            }

            return aoRetorno;
        }
    }
}
