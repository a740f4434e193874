/*
 * Wraps organizer objects (indexes, index items, pages and links) in nodes that a DevExpress
 * TreeList reads in virtual mode, supplying each node's "Name" text and its children on demand.
 * Each node's type is fixed once in its constructor from the runtime type of the wrapped object,
 * and both tree callbacks switch on it. A localization module supplies a table that maps Russian
 * captions to French ones.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using CALVETO.Localization;
using CALVETO.Organizer;
using DevExpress.XtraTreeList;

namespace WebLinkCollection
{
	public class WLCDataVNode : TreeList.IVirtualTreeListData
	{
		public enum NodetypeEnum { Index, IndexItem, PageItem, LinkItem };

		public NodetypeEnum Nodetype;
		public object Ref;
		/// <summary>
		/// Only the "Name" column gets a value: the text is chosen by Nodetype and read from
		/// node.Ref, and any other column is left unset.
		/// </summary>
		public void VirtualTreeGetCellValue(VirtualTreeGetCellValueInfo info)
		{
			var node = info.Node as WLCDataVNode;

			if (node == null) return;

			var columnName = info.Column.Name;

			if (columnName == null) return;

			switch (columnName)
			{
				case "Name":
					switch (Nodetype)
					{
						case NodetypeEnum.Index: info.CellData = ((Index)node.Ref).Name;	break;
						case NodetypeEnum.IndexItem: info.CellData = ((IndexItem)node.Ref).Name;	break;
						case NodetypeEnum.PageItem: info.CellData = ((PageItem)node.Ref).Text; break;
						case NodetypeEnum.LinkItem: info.CellData = ((LinkItem)node.Ref).Header; break;
					};
					break;
			};
		}

		/// <summary>
		/// Builds a fresh list of wrappers on each call: an Index yields its items, an IndexItem
		/// the entries of GetLinkCollection(), and a PageItem its own items. A LinkItem sets no
		/// children.
		/// </summary>
		public void VirtualTreeGetChildNodes(VirtualTreeGetChildNodesInfo info)
		{
			WLCDataVNode node = info.Node as WLCDataVNode;

			if (node == null) return;

			switch (Nodetype)
			{
				case NodetypeEnum.Index:	info.Children = new List<WLCDataVNode>((node.Ref as Index).Select (i => new WLCDataVNode(i))); break;
				case NodetypeEnum.IndexItem:	info.Children = new List<WLCDataVNode>((node.Ref as IndexItem).GetLinkCollection().Select (i => new WLCDataVNode(i))); break;
				case NodetypeEnum.PageItem:	info.Children = new List<WLCDataVNode>((node.Ref as PageItem).Select (i => new WLCDataVNode(i))); break;
			};
		}

		/// <summary>
		/// The body is empty, so edits made in the tree are not written back to the wrapped
		/// objects.
		/// </summary>
		public void VirtualTreeSetCellValue(VirtualTreeSetCellValueInfo info)
		{
		}

		/// <summary>
		/// A reference of none of the four types leaves Nodetype at its enum default, Index.
		/// </summary>
		public WLCDataVNode(object reference) 
		{
			Ref = reference;
			if (Ref is Index) Nodetype =  NodetypeEnum.Index;
			else if (Ref is IndexItem) Nodetype  =  NodetypeEnum.IndexItem;
			else if (Ref is PageItem)  Nodetype =  NodetypeEnum.PageItem;
			else if (Ref is LinkItem) Nodetype =  NodetypeEnum.LinkItem;
		}
	}

	public class BookmarksVirtualCollection_RUS_FRA_111 : WinFormsDevExpressLocalizationModule
	{
		public BookmarksVirtualCollection_RUS_FRA_111()
		{
			// Keys are the Russian captions and values are their French text.
			BaseDictionary = new Dictionary<string, string>
   			{
		   		{ "Создать новый индекс ссылок..", "Créer un nouveau index de liens.." },
		   		{ "Добавить индекс для обмена..", "Ajouter un index de liens pour l\'échange.." },
		   		{ "Добавить ссылки и страницы..", "Ajouter liens et les pages.." },
		   		{ "Опубликовать на ftp сервере..", "Publier sur le serveur FTP.." },
		   		{ "Открыть страницу в браузере", "Ouvrir la page dans le navigateur" },
		   		{ "Создать новую папку обмена", "Créer un nouveau dossier d\'échange" },
		   		{ "Добавить папку для обмена..", "Ajouter le dossier pour l\'échange.." },
		   		{ "Добавить файлы и папки..", "Ajouter les fichiers et les dossiers.." },
		   		{ "Удалить из проекта", "Supprimer du projet" },
		   		{ "Удалить файл/папку обмена", "Supprimer le fichier/le dossier d\'échange" },
			};
		}
	}
}
