/*
 * Plays a video from an address in an 800 by 480 window. Playback starts in the constructor, and
 * CloseWindow stops it before closing the window.
 */
using System;
using System.Windows;
using System.Windows.Controls;

namespace SnagitCommonDotNet {
    public class ShowVideoWindow : Window {
        private readonly MediaElement player;

        public ShowVideoWindow(string videoLink) {
            this.Title = "Video";
            this.Width = 800;
            this.Height = 480;
            // Manual loaded behavior lets the Play and Stop calls control playback.
            this.player = new MediaElement { LoadedBehavior = MediaState.Manual, Source = new Uri(videoLink) };
            this.Content = this.player;
            this.player.Play();
        }

        public void CloseWindow() {
            this.player.Stop();
            this.Close();
        }
    }
}
