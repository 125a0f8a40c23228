/*
 * Holds a client's id and name; only the name is exposed, through GetNomClient.
 */
using Common.Resources.Objects;
using System;

namespace Common.Resources.Objects
{
    public class CASCADE_CLIENTS
    {
        String ID;
        String NomClient;
        /// <summary>
        /// The address, email, telephone and TVA arguments are accepted but not stored.
        /// </summary>
        public CASCADE_CLIENTS(string ID, String NomClient, string adresse, string email, string Telephone, string TVA)
        {
            this.ID = ID;
            this.NomClient = NomClient;
        }

        public CASCADE_CLIENTS(string ID, string NomClient)
        {
            this.ID = ID;
            this.NomClient = NomClient;
        }
        
        public string GetNomClient()
        {
            return this.NomClient;
        }

    }
}
