/*
 * Plain holder that pairs an id, a title and an icon string with a target Type.
 */
using System;
using Xamarin.Forms;

namespace TarotCard.Models
{
    public class MasterPageItem
    {
        public int id { get; set; }
        public string Title { get; set; }

        public string Icon { get; set; }

        public Type TargetType { get; set; }
    }
}
