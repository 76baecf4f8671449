/*
 * Lets registered WinForms controls or forms be dragged with the mouse by hooking their MouseDown,
 * MouseMove and MouseUp events to one shared set of handlers. MouseDown records the target, its
 * Location and the pointer position; MouseMove then shifts the target by how far the pointer has
 * moved; MouseUp ends the drag. All registered controls share the one drag state, so only one drag
 * can be active at a time. If events arrive from another registered control while a drag is
 * active, the target is put back at its start location.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace DriverCore.Drag
{
    class ControlDragger
    {
        /// <summary>
        /// Sender of the last accepted MouseDown; it is never cleared, so after a release MouseMove
        /// events from it do nothing only because isDragging is false.
        /// </summary>
        private Object dragTarget;
        private bool isDragging;
        /// <summary>
        /// Set only by the parameterless constructor; dragButton then keeps its default value and a
        /// press of any button starts a drag.
        /// </summary>
        private bool anyButton;
        /// <summary>
        /// startLocation and startMouse use the same coordinates (screen for a Form, the parent's
        /// client area otherwise), so their difference can be applied directly to Location.
        /// </summary>
        private Point startLocation;
        private Point startMouse;

        /// <summary>
        /// 中心点按键的鼠标操作
        /// 单个窗体只能有一个中心点，否则无法找到所属的中心点
        /// </summary>
        private MouseButtons dragButton;

        private List<Control> registeredControls = new List<Control>();

        /// <param name="button">MouseButtons.Left 表示需要左键按住才能拖动；MouseButtons.Right 右键按住才能拖动</param>
        public ControlDragger(MouseButtons button)
        {
            dragButton = button;
        }
        /// <summary>
        /// 任意中心点都有有效，按任意键均能触发成功
        /// </summary>
        public ControlDragger()
        {
            anyButton = true;
        }


        /// <summary>
        /// 鼠标按住时，调用当前方法
        /// </summary>
        /// <param name="sender">控件</param>
        /// <param name="e">鼠标事件状态</param>
        private void OnMouseDown(Object sender, MouseEventArgs e)
        {

            // With anyButton false, only a press of exactly dragButton is accepted.
            if (e.Button == dragButton || anyButton)
            {
                dragTarget = sender;
                //鼠标按起的标志  
                isDragging = true;
                //窗体Left，Top位置  
                startLocation = (sender as Control).Location;
                if (sender is Form)
                {
                    //鼠标按起的位置  
                    //执行到这里,我们就得到了,鼠标的位置和Control的Left，Top,接下来就是移动了  
                    startMouse = System.Windows.Forms.Control.MousePosition;
                }
                else
                {
                    // A child control's Location is relative to its parent, so the pointer is
                    // converted into the parent's client coordinates to match it.
                    startMouse = (sender as Control).Parent.PointToClient(System.Windows.Forms.Control.MousePosition);
                }
            }
        }

        /// <summary>
        /// 鼠标移动时调用，把控件移动到鼠标当前位置 ，拖到控件位置
        /// </summary>
        /// <param name="sender">控件</param>
        /// <param name="e">鼠标状态</param>
        private void OnMouseMove(Object sender, MouseEventArgs e)
        {
            if (sender == dragTarget)
            {
                if (isDragging) //if判断是否已经单击(即鼠标已经按下)  
                {
                    // The new Location is the start location plus the pointer offset: start
                    // (10,20), startMouse (100,100), pointer now (130,90) gives (40,10).
                    Point mousePt;
                    if (sender is Form)
                    {
                        //原理: 当窗体移动时,鼠标也会跟着移动,而控件上的鼠标位置只能获取鼠标在控件上的位置,  
                        // 所以我在这里采用的是屏幕坐标来定位控件的位置,Control.MousePosition就是获取当前鼠标的位置(相对于屏幕)的  
                        mousePt = System.Windows.Forms.Control.MousePosition;
                    }
                    else
                    {
                        mousePt = (sender as Control).Parent.PointToClient(System.Windows.Forms.Control.MousePosition);
                    }

                    //Control.MousePosition,获取当前鼠标在屏幕上位置  
                    /*把Control的Location加上  鼠标在控件的现在位置-刚刚点击的位置 就是控件移动到的位置*/
                    Point pt = new Point(mousePt.X - startMouse.X + startLocation.X, mousePt.Y - startMouse.Y + startLocation.Y);
                    (sender as Control).Location = pt;
                    (sender as Control).BringToFront();
                }
            }
            else if (isDragging) // 其它控件在识别到鼠标ByPoints中心点按下时，其它控件还原
            {
                // Movement reported by a different registered control cancels the drag and puts
                // the target back where it started.
                isDragging = false;
                (dragTarget as Control).Location = startLocation;
            }
        }
        /// <summary>
        /// 鼠标按起时的事件
        /// 把拖动标志置为false:当按键还原时，所有Control不需要被移动
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void OnMouseUp(Object sender, MouseEventArgs e)
        {
            //如果鼠标松开了,还原它的初始状态false  
            if (sender != dragTarget)
            {
                if (isDragging)
                {
                    (dragTarget as Control).Location = startLocation;
                }
            }
            // Cleared on every release, from whichever registered control reports it.
            isDragging = false;
        }



        /// <summary>
        /// 把指定的本体控件设为触发控件
        /// </summary>
        /// <param name="control">触发控件</param>
        /// <returns>true，注册成功；false，表示重复注册</returns>
        public bool EnableDrag(Control control)
        {

            // Refusing duplicates avoids subscribing the handlers twice, which would run each of
            // them twice per event.
            if (registeredControls.Contains(control))
            {
                return false;
            }
            control.MouseDown += OnMouseDown;
            control.MouseMove += OnMouseMove;
            control.MouseUp += OnMouseUp;
            registeredControls.Add(control);
            return true;
        }


        /// <summary>
        /// 反注册指定的拖动控制点
        /// </summary>
        /// <param name="control">待反注册的控制点</param>
        /// <returns>true表示成功；false表示失败</returns>
        public bool DisableDrag(Control control)
        {
            // Only controls added by EnableDrag are unhooked; any other control returns false and
            // is left unchanged.
            if (registeredControls.Contains(control))
            {
                control.MouseDown -= OnMouseDown;
                control.MouseMove -= OnMouseMove;
                control.MouseUp -= OnMouseUp;
                registeredControls.Remove(control);
                return true;
            }
            return false;
        }

    }
}
