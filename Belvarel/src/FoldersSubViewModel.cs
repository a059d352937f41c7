/*
 * Lists the local albums and passes the chosen one to the photo gallery through the shared State
 * object. Albums load when the view model is created, and ShowLoading stays true during the fetch.
 * Selecting an album records it and clears the cached images and groups before navigating.
 */
using System;
using System.Collections.Generic;
using Belvarel.DataAccess;
using MvvmCross.Commands;
using MvvmCross;

namespace Belvarel
{
	public class FoldersSubViewModel : BelvarelBaseViewModel
	{
        LocalImageRepository localImageRepository;
		/// <summary>
		/// When State has no albums yet, a new empty list is returned each time and is not stored.
		/// </summary>
		public List<LocalAlbum> Albums{ get { return State.Albums ?? new List<LocalAlbum>(); } }
		private bool showLoading;
        public bool ShowLoading
        {
			get { return showLoading; }
            set
            {
				showLoading = value;
				RaisePropertyChanged (() => ShowLoading);
            }
        }
		private MvxCommand<LocalAlbum> onSelectAlbum;
		public MvxCommand<LocalAlbum> OnSelectAlbum {
			get {
				return onSelectAlbum ?? (onSelectAlbum = new MvxCommand<LocalAlbum>(album => OnAlbumSelected(album)));
			}
		}
		private IPictureService pictureService;
		public FoldersSubViewModel()
		{
			pictureService = Mvx.Resolve<IPictureService>();
		}
		public override void OnCreate(object parameter = null)
        {
			base.OnCreate(parameter);
			LoadAlbums();
        }
		
		public async void LoadAlbums()
        {
			ShowLoading = true;
            // The repository is built and initialized once, on the first load; later calls reuse
            // it.
            if (localImageRepository == null)
            {
                localImageRepository = new LocalImageRepository(BelvarelContext.Instance.DbConnection);
                await localImageRepository.Initialize();
            }
			State.Albums = await localImageRepository.GetAlbums();
			RaisePropertyChanged(() => Albums);
			ShowLoading = false;
        }

		public void OnAlbumSelected(LocalAlbum album)
		{
			State.SelectedAlbum = album;
			// Clearing both caches makes the gallery fetch and group images for the new album
			// instead of showing the previous album's grouping.
			State.Images = null;
			State.ImageGroups = null;
			ShowViewModel<PhotoGalleryViewModel>();
		}
	}
}
