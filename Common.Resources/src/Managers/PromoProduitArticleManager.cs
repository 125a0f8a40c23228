/*
 * Loads the active articles of one promotional product as PromoProduitArticle objects holding row
 * ID, article ID and a fractional quantity.
 */
using System;
using System.Collections.Generic;
using Common.Resources.Objects;
using Common.Resources.Common;


namespace Common.Resources.Managers
{
	public static class PromoProduitArticleManager
	{
		/// <summary>
		/// Active articles in Ordre order. QTE's decimal point becomes a comma before double.Parse.
		/// </summary>
		public static List<PromoProduitArticle> GetPromoProduitArticleListForIDPromoProduit (int DBIDProduit)
		{
			List<PromoProduitArticle> listF = new List<PromoProduitArticle>();
			string listArt = SQLQuery.FnExecSelectQuery("SELECT ID, IDArticleCmd, QTE FROM PromoProduitArticle" +
				" WHERE IDProduitPromo='" + DBIDProduit + "' AND Active='1' " +
				"ORDER by Ordre ; ");
			// There is no empty check. No rows means no ';' and therefore an empty list.
			string substring = ";";
			int count = (listArt.Length - listArt.Replace(substring, "").Length) / substring.Length;
			for (int i = 0; i < count; i = i + 1)
			{
				// double.Parse uses the current culture, so the swapped comma is read as the
				// decimal separator only under a culture that uses ','. For example, "1.5" becomes
				// "1,5" and is then read as 1.5.
				PromoProduitArticle prodVendu = new PromoProduitArticle(int.Parse(listArt.Split(';')[i].Split('|')[0])
					, int.Parse(listArt.Split(';')[i].Split('|')[1])
					, double.Parse(listArt.Split(';')[i].Split('|')[2].Replace('.', ','))
					);
				listF.Add(prodVendu);
			}
			return listF;
		}
	}
}
