namespace Belnoto
{
	// One folder of the Autoindex tab, as autoindex\indexoptions.ini [locations] holds it.
	public class autoindex_entry
	{
		public string autoindex_folder = "";
		public int autoindex_indexondemand = 0;
		public int autoindex_subfolders = 0;
		public string autoindex_filetypes = "";
		public int autoindex_toplevelfolders = 0;
	}

	// One folder of the Search tab, as search\search.ini [search] holds it.
	public class search_entry
	{
		public string search_folder = "";
		public int search_subfolders = 0;
		public string search_filetypes = "";
		public int search_toplevelfolders = 0;
		public int search_checked = 1;
	}
}
