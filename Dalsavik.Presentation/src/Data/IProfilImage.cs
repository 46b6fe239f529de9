/*
 * Pairs a profile with a write-only image path, so a holder can be handed an image location for
 * that profile.
 */
using System;
using GalaSoft.MvvmLight.Command;
using GalaSoft.MvvmLight.Threading;
using Dalsavik.IM.Model.Domain;
using GalaSoft.MvvmLight.Messaging;
using Dalsavik.Presentation.Messages;
using log4net;

namespace Dalsavik.Presentation.Data
{
    interface IProfilImage
    {
        IBaseProfile Profile { get; }
        Uri ImagePath { set; }
    }
}
