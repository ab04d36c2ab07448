/*
 * Gates vibration on device support and the player's setting, rotates server seat numbers so the
 * local player lands on CENTER_SEAT_NUMBER, and scrolls a row list by single-finger swipe.
 * detectTouch, TouchToRowIndex and showView share scrollPosition, so a swipe moves the offset the
 * scroll view draws and row hit-testing reads. initSwipe must run before showView, which sizes its
 * view and content from the fields it sets.
 */
using System;
using UnityEngine;

public partial class BRIVETO_MainMenu : MonoBehaviour
{

#region external variables

#endregion external variables


#region Custom methods


    void vibrateDevice() {

        if (!isVibrationSupported)
        {
            return;
        }

        if(Setting.vibrate){
            Handheld.Vibrate();
        }
    }

    
    int getSeatNumber(int seatNumber)
    {
        // A seat number of 0 for this player means seats pass through unrotated.
        if (gameState.thisPlayerSeatNo == 0)
            return seatNumber;

        // The offset is also stored in gameState. C#'s % keeps the sign, so a negative remainder
        // gets MAX_SEATS added and a zero remainder becomes MAX_SEATS, which keeps every result in
        // 1..MAX_SEATS.
        gameState.shiftPosition = CENTER_SEAT_NUMBER - gameState.thisPlayerSeatNo;

        int newSeatNumber = (seatNumber + gameState.shiftPosition) % MAX_SEATS;

        return newSeatNumber > 0 ? newSeatNumber : (newSeatNumber + MAX_SEATS);
    }


    void initSwipe()
    {
        windowX = 50;
        windowY = 50;

        windowW = 800;
        windowH = 500;
        rowW = 600;
        rowH = 50;
        totalRows = 50;
    }


    void detectTouch(Rect touchArea, float rowHeight, float speed)
    {
        touchZone = touchArea;

        if (Input.touchCount == 1){
            Touch touch = Input.touches[0];
            
            switch (touch.phase){

                case TouchPhase.Began:
                {
                    selected = TouchToRowIndex(touch.position); 
                    scrollVelocity = 0; 
                }
                break;
                case TouchPhase.Ended:                           
                    
                    selected = -1;

                break;

                case TouchPhase.Moved:
                {                   
                    // Dragging cancels any row selection and scrolls only while the first touch is
                    // inside touchZone.
                    if (containsPos(touchZone)){

                        selected = -1; 
                        scrollPosition.y += touch.deltaPosition.y * speed * rowHeight;
                    }                                                                                           
                }
                break;

                case TouchPhase.Stationary:
                    scrollVelocity = 0; 
                    break;                   
            }

        }  else
        selected = -1;
    }

    int TouchToRowIndex(Vector2 touchPos){

        // Touch y grows upward, so it is flipped to top-down before the scroll offset is added and
        // the margins removed. The index is capped only at numRows.
        float virtualTouchPos = SCREEN_HEIGHT - touchPos.y; 
        virtualTouchPos += scrollPosition.y;
        virtualTouchPos -= windowMargin.y;
        virtualTouchPos -= listMargin.y;
        int rowIndex = (int)(virtualTouchPos / rowSize.y);
        rowIndex = Mathf.Min(rowIndex, numRows);
        return rowIndex;
    }

    void showView(int windowID)
    {
        Rect viewRect = new Rect(0,0, rowW, windowH);
        Rect contentRect = new Rect(0, 0, rowW, rowH*totalRows);
        scrollPosition = GUI.BeginScrollView ( viewRect,scrollPosition, contentRect,false,false);

        for(int i=0; i <totalRows;i++)
            GUI.Button(new Rect(0, rowH*i, rowW, rowH), "Button " + i);


        GUI.EndScrollView();
    }


    bool containsPos(Rect rectangle)
    {
        // In the editor only the frame the left button goes down counts. y is flipped to the GUI's
        // top-left origin.
        if (Input.touches.Length > 0 || (Application.isEditor && Input.GetMouseButtonDown(0)))
        {
            vect2.x = Application.isEditor ? Input.mousePosition.x : Input.touches[0].position.x;
            vect2.y = Screen.height - (Application.isEditor ? Input.mousePosition.y : Input.touches[0].position.y);

            if (rectangle.Contains(vect2)) { return true; }
        }
        return false;
    }
#endregion Custom methods
}
