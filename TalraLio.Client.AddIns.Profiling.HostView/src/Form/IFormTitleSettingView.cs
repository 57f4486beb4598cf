/*
 * A title setting with an Order, Prefix, CustomAttribute and Suffix; unlike the other form views,
 * every property here is settable.
 */
using System;

namespace TalraLio.Client.AddIns.Profiling.HostView.Form {
  public interface IFormTitleSettingView {
    Guid Id { get; set; }

    Guid InstanceId { get; set; }

    int Order { get; set; }

    string Prefix { get; set; }

    string CustomAttribute { get; set; }

    string Suffix { get; set; }
  }
}
