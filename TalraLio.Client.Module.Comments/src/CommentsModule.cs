/*
 * Registers the comments view and its view model with the Unity container and places the view in
 * the right content region, adding a recorder-specific registration when the running application
 * is the recorder.
 */
using TalraLio.Client.API;
using TalraLio.Client.Infrastructure;
using TalraLio.Client.Common.Infrastructure;
using TalraLio.Client.Module.Comments.Interfaces;
using TalraLio.Client.Module.Comments.View;
using TalraLio.Client.Module.Comments.ViewModel;
using Microsoft.Practices.Prism.Modularity;
using Microsoft.Practices.Prism.Regions;
using Unity;
using Unity.Lifetime;
using TalraLio.NetCommon;

namespace TalraLio.Client.Module.Comments
{
	[Module(ModuleName = "CommentsModule")]
	public class CommentsModule : IModule
	{
		private readonly IUnityContainer _container;
		private readonly IRegionManager _regionManager;
		public CommentsModule(IUnityContainer container, IRegionManager regionManager)
		{
			_container = container;
			_regionManager = regionManager;
		}

		public void Initialize()
		{
			// Transient lifetime gives each resolved view its own new view model rather than a
			// shared one.
			_container.RegisterType<ICommentsViewModel, CommentsViewModel>(new TransientLifetimeManager());
			_container.RegisterType<ICommentsView, CommentsView>(new TransientLifetimeManager());

			// The recorder registration is extra: the standard region registration below still
			// runs for every application.
			if (_container.Resolve<IClientApplication>().Application == NetCommon.TalraLioApplication.Recorder)
			{
				_container.Resolve<IRecorderRegionManager>().RegisterViewWithRegion(RecorderRegionNames.RightContentRegion, typeof(CommentsView), RecorderContext.LiveProcess, RecorderContext.Preview, RecorderContext.ImportReview);
			}
			_regionManager.RegisterViewWithRegion(NowRegionNames.RightContentRegion, typeof(CommentsView));
		}
	}
}
