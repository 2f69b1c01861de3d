/*
 * Turns strongly recognized left and right ink gestures into open and close animations of two side
 * panels. A mouse-down handler records in MouseOn which half of the screen a stroke started on,
 * and the gesture handler later reads that value to pick the panel and the action. Each action
 * creates a new CanvasPlay, whose methods build a one-second storyboard that animates a canvas's
 * Width and Opacity together, using the paired image's Width as the open size. Up and Down
 * gestures and weaker recognitions change nothing.
 */
using System;
using System.Collections.ObjectModel;
using System.Windows;
using System.Windows.Automation;
using System.Windows.Controls;
using System.Windows.Ink;
using System.Windows.Input;
using System.Windows.Media;
using System.Windows.Media.Animation;


namespace CoverPanel
{
    public partial class CoverPanelControl : UserControl
    {
        private double _i_Width = 0;
        private double _i_Height = 0;

        public Double i_Width { get { return _i_Width; } set { _i_Width = value; } }
        public Double i_Height { get { return _i_Height; } set { _i_Height = value; } }

        /// <summary>
        /// Holds 0 until the first touch, then 1 for the left half and 2 for the right half;
        /// because the gesture handler only tests for 1, the value 0 is handled like 2.
        /// </summary>
        private int MouseOn = 0;


        public CoverPanelControl()
        {
            InitializeComponent();

            // Transparent rather than a null brush keeps the control hit-testable over areas with
            // no content, so touches there still reach it.
            PaintBackGround();

            // This subscription is the only route into the panel animations; without it strokes
            // are still inked but no panel moves.
            inkCanvas.Gesture += new InkCanvasGestureEventHandler(inkCanvas_Gesture);
        }
        private void PaintBackGround()
        {
            this.Background = Brushes.Transparent;
        }

        private void inkCanvas_Gesture(object sender, InkCanvasGestureEventArgs e1)
        {
            ReadOnlyCollection<GestureRecognitionResult> gestureResult = e1.GetGestureRecognitionResults();
            // Only the top-ranked result acts, and only at Strong confidence; an empty collection
            // or an Intermediate or Poor result is ignored.
            if (gestureResult.Count > 0 && gestureResult[0].RecognitionConfidence == RecognitionConfidence.Strong)
            {
                // The enum name is matched as text, so ApplicationGesture.Left becomes "Left".
                var str = gestureResult[0].ApplicationGesture.ToString().Trim();
                switch (str)
                {
                    // A leftward swipe that starts on the left half closes the left panel; from
                    // anywhere else it opens the right panel.
                    case "Left":
                        {
                            if (MouseOn == 1)
                            {
                                CanvasPlay ad = new CanvasPlay();
                                ad.CloseLeft(canLeft, imgLeft);
                            }
                            else
                            {
                                CanvasPlay ad = new CanvasPlay();
                                ad.OpenRight(canRight, imgRight);
                            }
                        }
                        break;
                    case "Right":
                        {
                            // The rightward swipe mirrors the left one: from the left half it
                            // opens the left panel, otherwise it closes the right panel.
                            if (MouseOn == 1)
                            {
                                CanvasPlay ad = new CanvasPlay();
                                ad.OpenLeft(canLeft, imgLeft);
                            }
                            else
                            {
                                CanvasPlay ad = new CanvasPlay();
                                ad.CloseRight(canRight, imgRight);
                            }
                          
                        }
                        break;
                    // Up and Down are recognized but deliberately leave both panels as they are.
                    case "Up":
                        {

                        }
                        break;
                    case "Down":
                        {

                        }
                        break;
                    default:
                        break;

                }
            }
        }

        private void UMouseDown(object sender, MouseButtonEventArgs e)
        {

        }
        /// <summary>
        /// PreviewMouseDown runs as the pen or finger touches down, before the stroke ends and
        /// Gesture fires, so MouseOn already names the touched half when inkCanvas_Gesture reads it.
        /// </summary>
        private void inkMouseDown(object sender, MouseButtonEventArgs e)
        {
            double x_Pos = e.GetPosition(viewBox).X;

            // The x position is measured in viewBox's coordinates but compared with half the primary
            // screen width. Touches left of that line pick the left panel (1), all others pick the
            // right panel (2).
            if (x_Pos < SystemParameters.PrimaryScreenWidth / 2)
            {
                MouseOn = 1;
            }
            else
            {
                MouseOn = 2;
            }
        }
    }
    /// <summary>
    /// Holds no state; each method builds and starts its own storyboard, so overlapping calls do
    /// not share animations.
    /// </summary>
    class CanvasPlay
    {
        public void CloseLeft(Canvas cn, Image im)
        {

            Storyboard storyboard = new Storyboard();
            // For an image Width of 300, the canvas shrinks from 300 to 0 over one second while
            // its opacity falls from 1 to 0.
            DoubleAnimation growAnimation = new DoubleAnimation(im.Width, 0, new Duration(TimeSpan.FromMilliseconds(1000)));
            Storyboard.SetTarget(growAnimation, cn);
            Storyboard.SetTargetProperty(growAnimation, new PropertyPath(Canvas.WidthProperty));
            storyboard.Children.Add(growAnimation);

            DoubleAnimation d2 = new DoubleAnimation(1, 0, new Duration(TimeSpan.FromMilliseconds(1000)));
            Storyboard.SetTarget(d2, cn);
            Storyboard.SetTargetProperty(d2, new PropertyPath(Canvas.OpacityProperty));
            storyboard.Children.Add(d2);

            // Each call stores the storyboard in a new FrameworkElement, so the fixed key never
            // collides with an earlier entry.
            FrameworkElement fm = new FrameworkElement();
            fm.Resources.Add("rectAnimation", storyboard);
            // The targets were set with SetTarget, so Begin needs no containing element; under the
            // default HoldEnd fill the canvas stays at width 0 and opacity 0 afterwards.
            storyboard.Begin();

        }
        public void OpenLeft(Canvas cn, Image im)
        {
            Storyboard storyboard = new Storyboard();
            // Opening always starts from width 0 and opacity 0, so opening an already open panel
            // first snaps it shut and then grows it back to the image width.
            DoubleAnimation growAnimation = new DoubleAnimation(0, im.Width, new Duration(TimeSpan.FromMilliseconds(1000)));
            Storyboard.SetTarget(growAnimation, cn);
            Storyboard.SetTargetProperty(growAnimation, new PropertyPath(Canvas.WidthProperty));
            storyboard.Children.Add(growAnimation);

            DoubleAnimation d2 = new DoubleAnimation(0, 1, new Duration(TimeSpan.FromMilliseconds(1000)));
            Storyboard.SetTarget(d2, cn);
            Storyboard.SetTargetProperty(d2, new PropertyPath(Canvas.OpacityProperty));
            storyboard.Children.Add(d2);

            FrameworkElement fm = new FrameworkElement();
            fm.Resources.Add("rectAnimation", storyboard);
            storyboard.Begin();
        }
        /// <summary>
        /// Closes the right panel the same way CloseLeft closes the left one.
        /// </summary>
        public void CloseRight(Canvas cn, Image im)
        {
            Storyboard storyboard = new Storyboard();
            // Same two animations as CloseLeft, applied to whichever canvas and image the caller
            // passes.
            DoubleAnimation growAnimation = new DoubleAnimation(im.Width, 0, new Duration(TimeSpan.FromMilliseconds(1000)));
            Storyboard.SetTarget(growAnimation, cn);
            Storyboard.SetTargetProperty(growAnimation, new PropertyPath(Canvas.WidthProperty));
            storyboard.Children.Add(growAnimation);



            DoubleAnimation d2 = new DoubleAnimation(1, 0, new Duration(TimeSpan.FromMilliseconds(1000)));
            Storyboard.SetTarget(d2, cn);
            Storyboard.SetTargetProperty(d2, new PropertyPath(Canvas.OpacityProperty));
            storyboard.Children.Add(d2);



            FrameworkElement fm = new FrameworkElement();
            fm.Resources.Add("rectAnimation", storyboard);
            storyboard.Begin();
        }
        /// <summary>
        /// Opens the right panel the same way OpenLeft opens the left one.
        /// </summary>
        public void OpenRight(Canvas cn, Image im)
        {
            Storyboard storyboard = new Storyboard();
            // Grows the canvas from 0 to the image width while it fades in from 0 to 1, matching
            // OpenLeft.
            DoubleAnimation growAnimation = new DoubleAnimation(0, im.Width, new Duration(TimeSpan.FromMilliseconds(1000)));
            Storyboard.SetTarget(growAnimation, cn);
            Storyboard.SetTargetProperty(growAnimation, new PropertyPath(Canvas.WidthProperty));
            storyboard.Children.Add(growAnimation);

            DoubleAnimation d2 = new DoubleAnimation(0, 1, new Duration(TimeSpan.FromMilliseconds(1000)));
            Storyboard.SetTarget(d2, cn);
            Storyboard.SetTargetProperty(d2, new PropertyPath(Canvas.OpacityProperty));
            storyboard.Children.Add(d2);

            FrameworkElement fm = new FrameworkElement();
            fm.Resources.Add("rectAnimation", storyboard);
            storyboard.Begin();
        }
    }
}
